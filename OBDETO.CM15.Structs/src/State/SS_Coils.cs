/*
 * Four packed layouts describe the same block of 16-bit coil values in data point group 2001, at
 * growing sizes: v1 holds entries 1 to 17, v4 extends them to 37, and v5 and v6 to 41. Each layout
 * repeats the previous one's fields unchanged at the front, so a shorter layout is a prefix of a
 * longer one. Sequential layout with Pack = 1 puts fields back to back with no padding. Field
 * order and the second DataPoint argument both run from 1 upward in step, so a field's byte offset
 * is (index − 1) × 2. The last DataPoint argument matches the version in which a field first
 * appears.
 */
using System;
using System.Runtime.InteropServices;


namespace OBDETO.CM15.Structs.State
{
    /// <summary>
    /// Seventeen UInt16 fields make 34 bytes; Close is at offset 0, and EraseUDcounters, entry 17,
    /// is at offset 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Coils_v1
    {
        /// <summary>
        /// Each coil takes a whole UInt16, two bytes, not a single bit, so the struct size is twice
        /// its field count.
        /// </summary>
        [DataPoint(2001, 01, eVT.u16, 1)] public UInt16 Close;
        [DataPoint(2001, 02, eVT.u16, 1)] public UInt16 SetProtOn;
        [DataPoint(2001, 03, eVT.u16, 1)] public UInt16 SetARon;
        [DataPoint(2001, 04, eVT.u16, 1)] public UInt16 SetABRon;
        [DataPoint(2001, 05, eVT.u16, 1)] public UInt16 SetZSCGon;
        [DataPoint(2001, 06, eVT.u16, 1)] public UInt16 SetHLon;
        [DataPoint(2001, 07, eVT.u16, 1)] public UInt16 SetEFon;
        [DataPoint(2001, 08, eVT.u16, 1)] public UInt16 SetSEFon;
        [DataPoint(2001, 09, eVT.u16, 1)] public UInt16 SetGroup1on;
        [DataPoint(2001, 10, eVT.u16, 1)] public UInt16 SetGroup2on;
        [DataPoint(2001, 11, eVT.u16, 1)] public UInt16 SetGroup3on;
        [DataPoint(2001, 12, eVT.u16, 1)] public UInt16 SetGroup4on;
        [DataPoint(2001, 13, eVT.u16, 1)] public UInt16 SetWiFiOn;
        [DataPoint(2001, 14, eVT.u16, 1)] public UInt16 EraseProtCounters;
        [DataPoint(2001, 15, eVT.u16, 1)] public UInt16 EraseEnergyMeters;
        [DataPoint(2001, 16, eVT.u16, 1)] public UInt16 EraseTCIcounters;
        [DataPoint(2001, 17, eVT.u16, 1)] public UInt16 EraseUDcounters;
    }
    /// <summary>
    /// The first 17 fields copy SS_Coils_v1 exactly, and entries 18 to 37 follow, giving 37 fields
    /// and 74 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Coils_v4
    {
        /// <summary>
        /// Entries 1 to 17 keep 1 as their last DataPoint argument, the same as in SS_Coils_v1.
        /// </summary>
        [DataPoint(2001, 01, eVT.u16, 1)] public UInt16 Close;
        [DataPoint(2001, 02, eVT.u16, 1)] public UInt16 SetProtOn;
        [DataPoint(2001, 03, eVT.u16, 1)] public UInt16 SetARon;
        [DataPoint(2001, 04, eVT.u16, 1)] public UInt16 SetABRon;
        [DataPoint(2001, 05, eVT.u16, 1)] public UInt16 SetZSCGon;
        [DataPoint(2001, 06, eVT.u16, 1)] public UInt16 SetHLon;
        [DataPoint(2001, 07, eVT.u16, 1)] public UInt16 SetEFon;
        [DataPoint(2001, 08, eVT.u16, 1)] public UInt16 SetSEFon;
        [DataPoint(2001, 09, eVT.u16, 1)] public UInt16 SetGroup1on;
        [DataPoint(2001, 10, eVT.u16, 1)] public UInt16 SetGroup2on;
        [DataPoint(2001, 11, eVT.u16, 1)] public UInt16 SetGroup3on;
        [DataPoint(2001, 12, eVT.u16, 1)] public UInt16 SetGroup4on;
        [DataPoint(2001, 13, eVT.u16, 1)] public UInt16 SetWiFiOn;
        [DataPoint(2001, 14, eVT.u16, 1)] public UInt16 EraseProtCounters;
        [DataPoint(2001, 15, eVT.u16, 1)] public UInt16 EraseEnergyMeters;
        [DataPoint(2001, 16, eVT.u16, 1)] public UInt16 EraseTCIcounters;
        [DataPoint(2001, 17, eVT.u16, 1)] public UInt16 EraseUDcounters;
        /// <summary>
        /// From here each field carries 4 as its last DataPoint argument, marking entries absent
        /// from SS_Coils_v1; SetUVon, entry 18, starts at offset 34, right where SS_Coils_v1 ends.
        /// </summary>
        [DataPoint(2001, 18, eVT.u16, 4)] public UInt16 SetUVon;
        [DataPoint(2001, 19, eVT.u16, 4)] public UInt16 SetUFon;
        [DataPoint(2001, 20, eVT.u16, 4)] public UInt16 SetLSon;
        [DataPoint(2001, 21, eVT.u16, 4)] public UInt16 SetVUon;
        [DataPoint(2001, 22, eVT.u16, 4)] public UInt16 SetCUon;
        [DataPoint(2001, 23, eVT.u16, 4)] public UInt16 SetNVSon;
        [DataPoint(2001, 24, eVT.u16, 4)] public UInt16 SetBFSon;
        [DataPoint(2001, 25, eVT.u16, 4)] public UInt16 SetOVon;
        [DataPoint(2001, 26, eVT.u16, 4)] public UInt16 SetOC7on;
        [DataPoint(2001, 27, eVT.u16, 4)] public UInt16 SetOP1on;
        [DataPoint(2001, 28, eVT.u16, 4)] public UInt16 SetOP2on;
        [DataPoint(2001, 29, eVT.u16, 4)] public UInt16 SetUPon;
        [DataPoint(2001, 30, eVT.u16, 4)] public UInt16 SetOTon;
        [DataPoint(2001, 31, eVT.u16, 4)] public UInt16 SetMSDon;
        [DataPoint(2001, 32, eVT.u16, 4)] public UInt16 SetESPon;
        [DataPoint(2001, 33, eVT.u16, 4)] public UInt16 SetOFon;
        [DataPoint(2001, 34, eVT.u16, 4)] public UInt16 SetNAPon;
        [DataPoint(2001, 35, eVT.u16, 4)] public UInt16 SetSECon;
        [DataPoint(2001, 36, eVT.u16, 4)] public UInt16 SetCCVon;
        /// <summary>
        /// ResetFaultFlags, entry 37, sits at offset 72 and is the last field, so this layout ends
        /// at byte 74.
        /// </summary>
        [DataPoint(2001, 37, eVT.u16, 4)] public UInt16 ResetFaultFlags;
    }
    /// <summary>
    /// Repeats SS_Coils_v4 field for field and adds entries 38 to 41, so it has 41 fields and takes
    /// 82 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Coils_v5
    {
        [DataPoint(2001, 01, eVT.u16, 1)] public UInt16 Close;
        [DataPoint(2001, 02, eVT.u16, 1)] public UInt16 SetProtOn;
        [DataPoint(2001, 03, eVT.u16, 1)] public UInt16 SetARon;
        [DataPoint(2001, 04, eVT.u16, 1)] public UInt16 SetABRon;
        [DataPoint(2001, 05, eVT.u16, 1)] public UInt16 SetZSCGon;
        [DataPoint(2001, 06, eVT.u16, 1)] public UInt16 SetHLon;
        [DataPoint(2001, 07, eVT.u16, 1)] public UInt16 SetEFon;
        [DataPoint(2001, 08, eVT.u16, 1)] public UInt16 SetSEFon;
        [DataPoint(2001, 09, eVT.u16, 1)] public UInt16 SetGroup1on;
        [DataPoint(2001, 10, eVT.u16, 1)] public UInt16 SetGroup2on;
        [DataPoint(2001, 11, eVT.u16, 1)] public UInt16 SetGroup3on;
        [DataPoint(2001, 12, eVT.u16, 1)] public UInt16 SetGroup4on;
        [DataPoint(2001, 13, eVT.u16, 1)] public UInt16 SetWiFiOn;
        [DataPoint(2001, 14, eVT.u16, 1)] public UInt16 EraseProtCounters;
        [DataPoint(2001, 15, eVT.u16, 1)] public UInt16 EraseEnergyMeters;
        [DataPoint(2001, 16, eVT.u16, 1)] public UInt16 EraseTCIcounters;
        [DataPoint(2001, 17, eVT.u16, 1)] public UInt16 EraseUDcounters;
        /// <summary>
        /// Entries 18 to 37 match SS_Coils_v4 in name, index and offset.
        /// </summary>
        [DataPoint(2001, 18, eVT.u16, 4)] public UInt16 SetUVon;
        [DataPoint(2001, 19, eVT.u16, 4)] public UInt16 SetUFon;
        [DataPoint(2001, 20, eVT.u16, 4)] public UInt16 SetLSon;
        [DataPoint(2001, 21, eVT.u16, 4)] public UInt16 SetVUon;
        [DataPoint(2001, 22, eVT.u16, 4)] public UInt16 SetCUon;
        [DataPoint(2001, 23, eVT.u16, 4)] public UInt16 SetNVSon;
        [DataPoint(2001, 24, eVT.u16, 4)] public UInt16 SetBFSon;
        [DataPoint(2001, 25, eVT.u16, 4)] public UInt16 SetOVon;
        [DataPoint(2001, 26, eVT.u16, 4)] public UInt16 SetOC7on;
        [DataPoint(2001, 27, eVT.u16, 4)] public UInt16 SetOP1on;
        [DataPoint(2001, 28, eVT.u16, 4)] public UInt16 SetOP2on;
        [DataPoint(2001, 29, eVT.u16, 4)] public UInt16 SetUPon;
        [DataPoint(2001, 30, eVT.u16, 4)] public UInt16 SetOTon;
        [DataPoint(2001, 31, eVT.u16, 4)] public UInt16 SetMSDon;
        [DataPoint(2001, 32, eVT.u16, 4)] public UInt16 SetESPon;
        [DataPoint(2001, 33, eVT.u16, 4)] public UInt16 SetOFon;
        [DataPoint(2001, 34, eVT.u16, 4)] public UInt16 SetNAPon;
        [DataPoint(2001, 35, eVT.u16, 4)] public UInt16 SetSECon;
        [DataPoint(2001, 36, eVT.u16, 4)] public UInt16 SetCCVon;
        [DataPoint(2001, 37, eVT.u16, 4)] public UInt16 ResetFaultFlags;
        /// <summary>
        /// These four fields carry 5 as their last DataPoint argument; LoReset, entry 38, starts at
        /// offset 74.
        /// </summary>
        [DataPoint(2001, 38, eVT.u16, 5)] public UInt16 LoReset;
        [DataPoint(2001, 39, eVT.u16, 5)] public UInt16 SetLASon;
        [DataPoint(2001, 40, eVT.u16, 5)] public UInt16 SetARonCP;
        /// <summary>
        /// SetSTDPon, entry 41, is the last field, at offset 80.
        /// </summary>
        [DataPoint(2001, 41, eVT.u16, 5)] public UInt16 SetSTDPon;
    }
    /// <summary>
    /// Same size and offsets as SS_Coils_v5, 41 fields in 82 bytes. Only two names differ, so the
    /// same bytes map to the same entries in both layouts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Coils_v6
    {
        [DataPoint(2001, 01, eVT.u16, 1)] public UInt16 Close;
        [DataPoint(2001, 02, eVT.u16, 1)] public UInt16 SetProtOn;
        [DataPoint(2001, 03, eVT.u16, 1)] public UInt16 SetARon;
        [DataPoint(2001, 04, eVT.u16, 1)] public UInt16 SetABRon;
        [DataPoint(2001, 05, eVT.u16, 1)] public UInt16 SetZSCGon;
        [DataPoint(2001, 06, eVT.u16, 1)] public UInt16 SetHLon;
        [DataPoint(2001, 07, eVT.u16, 1)] public UInt16 SetEFon;
        [DataPoint(2001, 08, eVT.u16, 1)] public UInt16 SetSEFon;
        [DataPoint(2001, 09, eVT.u16, 1)] public UInt16 SetGroup1on;
        [DataPoint(2001, 10, eVT.u16, 1)] public UInt16 SetGroup2on;
        [DataPoint(2001, 11, eVT.u16, 1)] public UInt16 SetGroup3on;
        [DataPoint(2001, 12, eVT.u16, 1)] public UInt16 SetGroup4on;
        [DataPoint(2001, 13, eVT.u16, 1)] public UInt16 SetWiFiOn;
        [DataPoint(2001, 14, eVT.u16, 1)] public UInt16 EraseProtCounters;
        [DataPoint(2001, 15, eVT.u16, 1)] public UInt16 EraseEnergyMeters;
        [DataPoint(2001, 16, eVT.u16, 1)] public UInt16 EraseTCIcounters;
        [DataPoint(2001, 17, eVT.u16, 1)] public UInt16 EraseUDcounters;
        [DataPoint(2001, 18, eVT.u16, 4)] public UInt16 SetUVon;
        [DataPoint(2001, 19, eVT.u16, 4)] public UInt16 SetUFon;
        [DataPoint(2001, 20, eVT.u16, 4)] public UInt16 SetLSon;
        [DataPoint(2001, 21, eVT.u16, 4)] public UInt16 SetVUon;
        [DataPoint(2001, 22, eVT.u16, 4)] public UInt16 SetCUon;
        [DataPoint(2001, 23, eVT.u16, 4)] public UInt16 SetNVSon;
        [DataPoint(2001, 24, eVT.u16, 4)] public UInt16 SetBFSon;
        [DataPoint(2001, 25, eVT.u16, 4)] public UInt16 SetOVon;
        /// <summary>
        /// Entry 26, at offset 50, is named SetLPon here, where SS_Coils_v4 and SS_Coils_v5 call it
        /// SetOC7on; its DataPoint arguments, including the 4, are unchanged.
        /// </summary>
        [DataPoint(2001, 26, eVT.u16, 4)] public UInt16 SetLPon;
        [DataPoint(2001, 27, eVT.u16, 4)] public UInt16 SetOP1on;
        /// <summary>
        /// Likewise entry 28, at offset 54, is SetBRFon here and SetOP2on in SS_Coils_v4 and
        /// SS_Coils_v5.
        /// </summary>
        [DataPoint(2001, 28, eVT.u16, 4)] public UInt16 SetBRFon;
        [DataPoint(2001, 29, eVT.u16, 4)] public UInt16 SetUPon;
        [DataPoint(2001, 30, eVT.u16, 4)] public UInt16 SetOTon;
        [DataPoint(2001, 31, eVT.u16, 4)] public UInt16 SetMSDon;
        [DataPoint(2001, 32, eVT.u16, 4)] public UInt16 SetESPon;
        [DataPoint(2001, 33, eVT.u16, 4)] public UInt16 SetOFon;
        [DataPoint(2001, 34, eVT.u16, 4)] public UInt16 SetNAPon;
        [DataPoint(2001, 35, eVT.u16, 4)] public UInt16 SetSECon;
        [DataPoint(2001, 36, eVT.u16, 4)] public UInt16 SetCCVon;
        [DataPoint(2001, 37, eVT.u16, 4)] public UInt16 ResetFaultFlags;
        /// <summary>
        /// Entries 38 to 41 keep 5 as their marker in this layout as well.
        /// </summary>
        [DataPoint(2001, 38, eVT.u16, 5)] public UInt16 LoReset;
        [DataPoint(2001, 39, eVT.u16, 5)] public UInt16 SetLASon;
        [DataPoint(2001, 40, eVT.u16, 5)] public UInt16 SetARonCP;
        /// <summary>
        /// SetSTDPon, entry 41, at offset 80, ends the 82-byte layout.
        /// </summary>
        [DataPoint(2001, 41, eVT.u16, 5)] public UInt16 SetSTDPon;
    }
}
