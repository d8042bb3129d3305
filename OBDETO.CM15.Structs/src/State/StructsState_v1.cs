/*
 * Declares internal structs with fixed sequential byte layouts for five record blocks: a status
 * block, a protection-counter block in five successive layouts, a measurement block, a
 * power-supply block in two layouts, and a block of Modbus link counters. Every field carries a
 * DataPoint attribute. Its first argument is shared by the whole struct, its second is a running
 * index that follows declaration order, and its third is an eVT tag with the same width and
 * signedness as the field's C# type. With LayoutKind.Sequential and Pack = 1, each field's byte
 * offset is the sum of the sizes of the fields before it, so declaration order, index order and
 * type tags must be changed together. Later layouts of a block keep each earlier index at the same
 * type and offset and only append fields, whose fourth attribute argument equals the new layout's
 * suffix.
 */
using System;
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    /// <summary>
    /// Status block with first DataPoint argument 2002: 22 unsigned 16-bit fields, indices 1 to 22.
    /// Pack = 1 leaves no padding, so the marshaled size is 22 × 2 = 44 bytes and the field at
    /// index n sits at offset 2 × (n − 1); for example, RCdoorOpen (index 22) is at offset 42.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_Prot_v1
    {
        /// <summary>
        /// Each flag takes a full 16-bit word rather than a single bit, so inserting or removing a
        /// field shifts every later field by 2 bytes.
        /// </summary>
        [DataPoint(2002, 1, eVT.u16, 1)]
        public UInt16 Closed;
        [DataPoint(2002, 2, eVT.u16, 1)]
        public UInt16 RemoteOn;
        [DataPoint(2002, 3, eVT.u16, 1)]
        public UInt16 Lockout;
        [DataPoint(2002, 4, eVT.u16, 1)]
        public UInt16 ArcLockout;
        [DataPoint(2002, 5, eVT.u16, 1)]
        public UInt16 ARInitiated;
        [DataPoint(2002, 6, eVT.u16, 1)]
        public UInt16 ProtectionActive;
        [DataPoint(2002, 7, eVT.u16, 1)]
        public UInt16 CM_fault;
        [DataPoint(2002, 8, eVT.u16, 1)]
        public UInt16 Malfunction;
        [DataPoint(2002, 9, eVT.u16, 1)]
        public UInt16 Warning;
        [DataPoint(2002, 10, eVT.u16, 1)]
        public UInt16 ProtOn;
        [DataPoint(2002, 11, eVT.u16, 1)]
        public UInt16 ARon;
        [DataPoint(2002, 12, eVT.u16, 1)]
        public UInt16 ABRon;
        [DataPoint(2002, 13, eVT.u16, 1)]
        public UInt16 Group1On;
        [DataPoint(2002, 14, eVT.u16, 1)]
        public UInt16 Group2On;
        [DataPoint(2002, 15, eVT.u16, 1)]
        public UInt16 Group3On;
        [DataPoint(2002, 16, eVT.u16, 1)]
        public UInt16 Group4On;
        [DataPoint(2002, 17, eVT.u16, 1)]
        public UInt16 ZSCGon;
        [DataPoint(2002, 18, eVT.u16, 1)]
        public UInt16 HLon;
        [DataPoint(2002, 19, eVT.u16, 1)]
        public UInt16 EFon;
        [DataPoint(2002, 20, eVT.u16, 1)]
        public UInt16 SEFon;
        [DataPoint(2002, 21, eVT.u16, 1)]
        public UInt16 SelectorPosition;
        [DataPoint(2002, 22, eVT.u16, 1)]
        public UInt16 RCdoorOpen;
    }
    /// <summary>
    /// Base protection-counter layout with first DataPoint argument 2006: indices 1 to 33, all
    /// 16-bit except index 28, giving 32 × 2 + 4 = 68 bytes. Each later counter layout below starts
    /// with 33 fields of these same types at these same offsets.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_ProtCounters_v1
    {

        /// <summary>
        /// For indices up to 28, counter n sits at offset 2 × (n − 1). Because Total_CO is 4 bytes
        /// wide, each index n from 29 on sits at 2 × n; ContactWear is at 58 and NPickups at 66.
        /// </summary>
        [DataPoint(2006, 1, eVT.u16, 1)]
        public UInt16 OC_trips;
        [DataPoint(2006, 2, eVT.u16, 1)]
        public UInt16 EF_trips;
        [DataPoint(2006, 3, eVT.u16, 1)]
        public UInt16 AR_OC_reclosures;
        [DataPoint(2006, 4, eVT.u16, 1)]
        public UInt16 OCLL_trips;
        [DataPoint(2006, 5, eVT.u16, 1)]
        public UInt16 EFLL_trips;
        [DataPoint(2006, 6, eVT.u16, 1)]
        public UInt16 SEF_trips;
        [DataPoint(2006, 7, eVT.u16, 1)]
        public UInt16 AR_SEF_reclosures;
        [DataPoint(2006, 8, eVT.u16, 1)]
        public UInt16 UV_trips;
        [DataPoint(2006, 9, eVT.u16, 1)]
        public UInt16 AR_UV_reclosures;
        [DataPoint(2006, 10, eVT.u16, 1)]
        public UInt16 UF_trips;
        [DataPoint(2006, 11, eVT.u16, 1)]
        public UInt16 AR_UF_reclosures;
        [DataPoint(2006, 12, eVT.u16, 1)]
        public UInt16 LS_trips;
        [DataPoint(2006, 13, eVT.u16, 1)]
        public UInt16 VU_trips;
        [DataPoint(2006, 14, eVT.u16, 1)]
        public UInt16 CU_trips;
        [DataPoint(2006, 15, eVT.u16, 1)]
        public UInt16 NVS_trips;
        [DataPoint(2006, 16, eVT.u16, 1)]
        public UInt16 BFS_trips;
        [DataPoint(2006, 17, eVT.u16, 1)]
        public UInt16 OV_trips;
        [DataPoint(2006, 18, eVT.u16, 1)]
        public UInt16 ABR_reclosures;
        [DataPoint(2006, 19, eVT.u16, 1)]
        public UInt16 ABR_R_reclosures;
        [DataPoint(2006, 20, eVT.u16, 1)]
        public UInt16 ZSCGC_reclosures;
        [DataPoint(2006, 21, eVT.u16, 1)]
        public UInt16 ZSCGТ_trips;
        [DataPoint(2006, 22, eVT.u16, 1)]
        public UInt16 AR_LS_reclosures;
        [DataPoint(2006, 23, eVT.u16, 1)]
        public UInt16 OC7_trips;
        [DataPoint(2006, 24, eVT.u16, 1)]
        public UInt16 OP_trips;
        [DataPoint(2006, 25, eVT.u16, 1)]
        public UInt16 UP_trips;
        [DataPoint(2006, 26, eVT.u16, 1)]
        public UInt16 OT_trips;
        [DataPoint(2006, 27, eVT.u16, 1)]
        public UInt16 MSD_trips;
        /// <summary>
        /// Total_CO is the block's only 32-bit field and starts at offset 27 × 2 = 54, which is not
        /// a multiple of 4. Pack = 1 keeps it there; default sequential packing would pad it to 56
        /// and shift every later counter by 2 bytes.
        /// </summary>
        [DataPoint(2006, 28, eVT.u32, 1)]
        public UInt32 Total_CO;
        [DataPoint(2006, 29, eVT.u16, 1)]
        public UInt16 ContactWear;
        [DataPoint(2006, 30, eVT.u16, 1)]
        public UInt16 APickups;
        [DataPoint(2006, 31, eVT.u16, 1)]
        public UInt16 BPickups;
        [DataPoint(2006, 32, eVT.u16, 1)]
        public UInt16 CPickups;
        [DataPoint(2006, 33, eVT.u16, 1)]
        public UInt16 NPickups;
    }
    /// <summary>
    /// Copies the v1 layout and appends two 16-bit counters at indices 34 and 35. Their fourth
    /// DataPoint argument is 3, while the inherited fields keep 1. The size grows from 68 to 72
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_ProtCounters_v3
    {
        [DataPoint(2006, 1, eVT.u16, 1)]
        public UInt16 OC_trips;
        [DataPoint(2006, 2, eVT.u16, 1)]
        public UInt16 EF_trips;
        [DataPoint(2006, 3, eVT.u16, 1)]
        public UInt16 AR_OC_reclosures;
        [DataPoint(2006, 4, eVT.u16, 1)]
        public UInt16 OCLL_trips;
        [DataPoint(2006, 5, eVT.u16, 1)]
        public UInt16 EFLL_trips;
        [DataPoint(2006, 6, eVT.u16, 1)]
        public UInt16 SEF_trips;
        [DataPoint(2006, 7, eVT.u16, 1)]
        public UInt16 AR_SEF_reclosures;
        [DataPoint(2006, 8, eVT.u16, 1)]
        public UInt16 UV_trips;
        [DataPoint(2006, 9, eVT.u16, 1)]
        public UInt16 AR_UV_reclosures;
        [DataPoint(2006, 10, eVT.u16, 1)]
        public UInt16 UF_trips;
        [DataPoint(2006, 11, eVT.u16, 1)]
        public UInt16 AR_UF_reclosures;
        [DataPoint(2006, 12, eVT.u16, 1)]
        public UInt16 LS_trips;
        [DataPoint(2006, 13, eVT.u16, 1)]
        public UInt16 VU_trips;
        [DataPoint(2006, 14, eVT.u16, 1)]
        public UInt16 CU_trips;
        [DataPoint(2006, 15, eVT.u16, 1)]
        public UInt16 NVS_trips;
        [DataPoint(2006, 16, eVT.u16, 1)]
        public UInt16 BFS_trips;
        [DataPoint(2006, 17, eVT.u16, 1)]
        public UInt16 OV_trips;
        [DataPoint(2006, 18, eVT.u16, 1)]
        public UInt16 ABR_reclosures;
        [DataPoint(2006, 19, eVT.u16, 1)]
        public UInt16 ABR_R_reclosures;
        [DataPoint(2006, 20, eVT.u16, 1)]
        public UInt16 ZSCGC_reclosures;
        [DataPoint(2006, 21, eVT.u16, 1)]
        public UInt16 ZSCGТ_trips;
        [DataPoint(2006, 22, eVT.u16, 1)]
        public UInt16 AR_LS_reclosures;
        [DataPoint(2006, 23, eVT.u16, 1)]
        public UInt16 OC7_trips;
        [DataPoint(2006, 24, eVT.u16, 1)]
        public UInt16 OP_trips;
        [DataPoint(2006, 25, eVT.u16, 1)]
        public UInt16 UP_trips;
        [DataPoint(2006, 26, eVT.u16, 1)]
        public UInt16 OT_trips;
        [DataPoint(2006, 27, eVT.u16, 1)]
        public UInt16 MSD_trips;
        [DataPoint(2006, 28, eVT.u32, 1)]
        public UInt32 Total_CO;
        [DataPoint(2006, 29, eVT.u16, 1)]
        public UInt16 ContactWear;
        [DataPoint(2006, 30, eVT.u16, 1)]
        public UInt16 APickups;
        [DataPoint(2006, 31, eVT.u16, 1)]
        public UInt16 BPickups;
        [DataPoint(2006, 32, eVT.u16, 1)]
        public UInt16 CPickups;
        [DataPoint(2006, 33, eVT.u16, 1)]
        public UInt16 NPickups;
        /// <summary>
        /// The v3 additions start at offset 68, exactly where the v1 layout ends, so the first 68
        /// bytes of a v3 value have the same field types and offsets as SS_ProtCounters_v1.
        /// </summary>
        [DataPoint(2006, 34, eVT.u16, 3)]
        public UInt16 SDP_trips;
        [DataPoint(2006, 35, eVT.u16, 3)]
        public UInt16 AR_SDP_reclosures;
    }
    /// <summary>
    /// Extends v3 with eleven counters at indices 36 to 46, each with fourth argument 4, for 72 +
    /// 11 × 2 = 94 bytes. At indices 4, 5 and 20 the member names differ from v3, but the type and
    /// offset stay the same.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_ProtCounters_v4
    {
        [DataPoint(2006, 1, eVT.u16, 1)]
        public UInt16 OC_trips;
        [DataPoint(2006, 2, eVT.u16, 1)]
        public UInt16 EF_trips;
        [DataPoint(2006, 3, eVT.u16, 1)]
        public UInt16 AR_OC_reclosures;
        /// <summary>
        /// HLOC_trips and HLEF_trips take the index-4 and index-5 slots (offsets 6 and 8), which
        /// are OCLL_trips and EFLL_trips in v1 and v3.
        /// </summary>
        [DataPoint(2006, 4, eVT.u16, 1)]
        public UInt16 HLOC_trips;
        [DataPoint(2006, 5, eVT.u16, 1)]
        public UInt16 HLEF_trips;
        [DataPoint(2006, 6, eVT.u16, 1)]
        public UInt16 SEF_trips;
        [DataPoint(2006, 7, eVT.u16, 1)]
        public UInt16 AR_SEF_reclosures;
        [DataPoint(2006, 8, eVT.u16, 1)]
        public UInt16 UV_trips;
        [DataPoint(2006, 9, eVT.u16, 1)]
        public UInt16 AR_UV_reclosures;
        [DataPoint(2006, 10, eVT.u16, 1)]
        public UInt16 UF_trips;
        [DataPoint(2006, 11, eVT.u16, 1)]
        public UInt16 AR_UF_reclosures;
        [DataPoint(2006, 12, eVT.u16, 1)]
        public UInt16 LS_trips;
        [DataPoint(2006, 13, eVT.u16, 1)]
        public UInt16 VU_trips;
        [DataPoint(2006, 14, eVT.u16, 1)]
        public UInt16 CU_trips;
        [DataPoint(2006, 15, eVT.u16, 1)]
        public UInt16 NVS_trips;
        [DataPoint(2006, 16, eVT.u16, 1)]
        public UInt16 BFS_trips;
        [DataPoint(2006, 17, eVT.u16, 1)]
        public UInt16 OV_trips;
        [DataPoint(2006, 18, eVT.u16, 1)]
        public UInt16 ABR_reclosures;
        [DataPoint(2006, 19, eVT.u16, 1)]
        public UInt16 ABR_R_reclosures;
        /// <summary>
        /// Index 20 at offset 38 keeps its 16-bit type here; in v1 and v3 the same slot is named
        /// ZSCGC_reclosures.
        /// </summary>
        [DataPoint(2006, 20, eVT.u16, 1)]
        public UInt16 AR_OV_reclosures;
        [DataPoint(2006, 21, eVT.u16, 1)]
        public UInt16 ZSCGT_trips;
        [DataPoint(2006, 22, eVT.u16, 1)]
        public UInt16 AR_LS_reclosures;
        [DataPoint(2006, 23, eVT.u16, 1)]
        public UInt16 OC7_trips;
        [DataPoint(2006, 24, eVT.u16, 1)]
        public UInt16 OP_trips;
        [DataPoint(2006, 25, eVT.u16, 1)]
        public UInt16 UP_trips;
        [DataPoint(2006, 26, eVT.u16, 1)]
        public UInt16 OT_trips;
        [DataPoint(2006, 27, eVT.u16, 1)]
        public UInt16 MSD_trips;
        /// <summary>
        /// Total_CO stays at offset 54 in this layout too, so the unaligned 32-bit position seen in
        /// v1 still depends on Pack = 1.
        /// </summary>
        [DataPoint(2006, 28, eVT.u32, 1)]
        public UInt32 Total_CO;
        [DataPoint(2006, 29, eVT.u16, 1)]
        public UInt16 ContactWear;
        [DataPoint(2006, 30, eVT.u16, 1)]
        public UInt16 APickups;
        [DataPoint(2006, 31, eVT.u16, 1)]
        public UInt16 BPickups;
        [DataPoint(2006, 32, eVT.u16, 1)]
        public UInt16 CPickups;
        [DataPoint(2006, 33, eVT.u16, 1)]
        public UInt16 NPickups;
        [DataPoint(2006, 34, eVT.u16, 3)]
        public UInt16 SDP_trips;
        [DataPoint(2006, 35, eVT.u16, 3)]
        public UInt16 AR_SDP_reclosures;
        /// <summary>
        /// OF_trips opens the v4 additions at offset 72, directly after AR_SDP_reclosures, which
        /// ends the v3 layout.
        /// </summary>
        [DataPoint(2006, 36, eVT.u16, 4)]
        public UInt16 OF_trips;
        [DataPoint(2006, 37, eVT.u16, 4)]
        public UInt16 AR_OF_reclosures;
        [DataPoint(2006, 38, eVT.u16, 4)]
        public UInt16 NAP_trips;
        [DataPoint(2006, 39, eVT.u16, 4)]
        public UInt16 AR_NAP_reclosures;
        [DataPoint(2006, 40, eVT.u16, 4)]
        public UInt16 OC_SEC_trips;
        [DataPoint(2006, 41, eVT.u16, 4)]
        public UInt16 EF_SEC_trips;
        [DataPoint(2006, 42, eVT.u16, 4)]
        public UInt16 SEF_SEC_trips;
        [DataPoint(2006, 43, eVT.u16, 4)]
        public UInt16 ARSEC_reclosures;
        [DataPoint(2006, 44, eVT.u16, 4)]
        public UInt16 OCID_fault_detections;
        [DataPoint(2006, 45, eVT.u16, 4)]
        public UInt16 EFID_fault_detections;
        /// <summary>
        /// SEFID_fault_detections at index 46 sits at offset 2 × 46 = 92 and ends the 94-byte
        /// layout.
        /// </summary>
        [DataPoint(2006, 46, eVT.u16, 4)]
        public UInt16 SEFID_fault_detections;
    }
    /// <summary>
    /// Adds three counters at indices 47 to 49, with fourth argument 5, at offsets 94, 96 and 98,
    /// giving 100 bytes. Indices 1 to 46 match v4 in name, type and offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_ProtCounters_v5
    {
        [DataPoint(2006, 1, eVT.u16, 1)]
        public UInt16 OC_trips;
        [DataPoint(2006, 2, eVT.u16, 1)]
        public UInt16 EF_trips;
        [DataPoint(2006, 3, eVT.u16, 1)]
        public UInt16 AR_OC_reclosures;
        [DataPoint(2006, 4, eVT.u16, 1)]
        public UInt16 HLOC_trips;
        [DataPoint(2006, 5, eVT.u16, 1)]
        public UInt16 HLEF_trips;
        [DataPoint(2006, 6, eVT.u16, 1)]
        public UInt16 SEF_trips;
        [DataPoint(2006, 7, eVT.u16, 1)]
        public UInt16 AR_SEF_reclosures;
        [DataPoint(2006, 8, eVT.u16, 1)]
        public UInt16 UV_trips;
        [DataPoint(2006, 9, eVT.u16, 1)]
        public UInt16 AR_UV_reclosures;
        [DataPoint(2006, 10, eVT.u16, 1)]
        public UInt16 UF_trips;
        [DataPoint(2006, 11, eVT.u16, 1)]
        public UInt16 AR_UF_reclosures;
        [DataPoint(2006, 12, eVT.u16, 1)]
        public UInt16 LS_trips;
        [DataPoint(2006, 13, eVT.u16, 1)]
        public UInt16 VU_trips;
        [DataPoint(2006, 14, eVT.u16, 1)]
        public UInt16 CU_trips;
        [DataPoint(2006, 15, eVT.u16, 1)]
        public UInt16 NVS_trips;
        [DataPoint(2006, 16, eVT.u16, 1)]
        public UInt16 BFS_trips;
        [DataPoint(2006, 17, eVT.u16, 1)]
        public UInt16 OV_trips;
        [DataPoint(2006, 18, eVT.u16, 1)]
        public UInt16 ABR_reclosures;
        [DataPoint(2006, 19, eVT.u16, 1)]
        public UInt16 ABR_R_reclosures;
        [DataPoint(2006, 20, eVT.u16, 1)]
        public UInt16 AR_OV_reclosures;
        [DataPoint(2006, 21, eVT.u16, 1)]
        public UInt16 ZSCGT_trips;
        [DataPoint(2006, 22, eVT.u16, 1)]
        public UInt16 AR_LS_reclosures;
        [DataPoint(2006, 23, eVT.u16, 1)]
        public UInt16 OC7_trips;
        [DataPoint(2006, 24, eVT.u16, 1)]
        public UInt16 OP_trips;
        [DataPoint(2006, 25, eVT.u16, 1)]
        public UInt16 UP_trips;
        [DataPoint(2006, 26, eVT.u16, 1)]
        public UInt16 OT_trips;
        [DataPoint(2006, 27, eVT.u16, 1)]
        public UInt16 MSD_trips;
        [DataPoint(2006, 28, eVT.u32, 1)]
        public UInt32 Total_CO;
        [DataPoint(2006, 29, eVT.u16, 1)]
        public UInt16 ContactWear;
        [DataPoint(2006, 30, eVT.u16, 1)]
        public UInt16 APickups;
        [DataPoint(2006, 31, eVT.u16, 1)]
        public UInt16 BPickups;
        [DataPoint(2006, 32, eVT.u16, 1)]
        public UInt16 CPickups;
        [DataPoint(2006, 33, eVT.u16, 1)]
        public UInt16 NPickups;
        [DataPoint(2006, 34, eVT.u16, 3)]
        public UInt16 SDP_trips;
        [DataPoint(2006, 35, eVT.u16, 3)]
        public UInt16 AR_SDP_reclosures;
        [DataPoint(2006, 36, eVT.u16, 4)]
        public UInt16 OF_trips;
        [DataPoint(2006, 37, eVT.u16, 4)]
        public UInt16 AR_OF_reclosures;
        [DataPoint(2006, 38, eVT.u16, 4)]
        public UInt16 NAP_trips;
        [DataPoint(2006, 39, eVT.u16, 4)]
        public UInt16 AR_NAP_reclosures;
        [DataPoint(2006, 40, eVT.u16, 4)]
        public UInt16 OC_SEC_trips;
        [DataPoint(2006, 41, eVT.u16, 4)]
        public UInt16 EF_SEC_trips;
        [DataPoint(2006, 42, eVT.u16, 4)]
        public UInt16 SEF_SEC_trips;
        [DataPoint(2006, 43, eVT.u16, 4)]
        public UInt16 ARSEC_reclosures;
        [DataPoint(2006, 44, eVT.u16, 4)]
        public UInt16 OCID_fault_detections;
        [DataPoint(2006, 45, eVT.u16, 4)]
        public UInt16 EFID_fault_detections;
        [DataPoint(2006, 46, eVT.u16, 4)]
        public UInt16 SEFID_fault_detections;
        /// <summary>
        /// LAS_trips starts at offset 94, the full size of the v4 layout, so a v4-sized buffer ends
        /// just before it.
        /// </summary>
        [DataPoint(2006, 47, eVT.u16, 5)]
        public UInt16 LAS_trips;
        [DataPoint(2006, 48, eVT.u16, 5)]
        public UInt16 ARLAS_reclosures;
        [DataPoint(2006, 49, eVT.u16, 5)]
        public UInt16 STDP_trips;
    }
    /// <summary>
    /// Adds four counters at indices 50 to 53, with fourth argument 6, at offsets 100 to 106,
    /// giving 108 bytes. Indices 21 and 23 keep their v5 type and offset but use new member names.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_ProtCounters_v6
    {
        [DataPoint(2006, 1, eVT.u16, 1)]
        public UInt16 OC_trips;
        [DataPoint(2006, 2, eVT.u16, 1)]
        public UInt16 EF_trips;
        [DataPoint(2006, 3, eVT.u16, 1)]
        public UInt16 AR_OC_reclosures;
        [DataPoint(2006, 4, eVT.u16, 1)]
        public UInt16 HLOC_trips;
        [DataPoint(2006, 5, eVT.u16, 1)]
        public UInt16 HLEF_trips;
        [DataPoint(2006, 6, eVT.u16, 1)]
        public UInt16 SEF_trips;
        [DataPoint(2006, 7, eVT.u16, 1)]
        public UInt16 AR_SEF_reclosures;
        [DataPoint(2006, 8, eVT.u16, 1)]
        public UInt16 UV_trips;
        [DataPoint(2006, 9, eVT.u16, 1)]
        public UInt16 AR_UV_reclosures;
        [DataPoint(2006, 10, eVT.u16, 1)]
        public UInt16 UF_trips;
        [DataPoint(2006, 11, eVT.u16, 1)]
        public UInt16 AR_UF_reclosures;
        [DataPoint(2006, 12, eVT.u16, 1)]
        public UInt16 LS_trips;
        [DataPoint(2006, 13, eVT.u16, 1)]
        public UInt16 VU_trips;
        [DataPoint(2006, 14, eVT.u16, 1)]
        public UInt16 CU_trips;
        [DataPoint(2006, 15, eVT.u16, 1)]
        public UInt16 NVS_trips;
        [DataPoint(2006, 16, eVT.u16, 1)]
        public UInt16 BFS_trips;
        [DataPoint(2006, 17, eVT.u16, 1)]
        public UInt16 OV_trips;
        [DataPoint(2006, 18, eVT.u16, 1)]
        public UInt16 ABR_reclosures;
        [DataPoint(2006, 19, eVT.u16, 1)]
        public UInt16 ABR_R_reclosures;
        [DataPoint(2006, 20, eVT.u16, 1)]
        public UInt16 AR_OV_reclosures;
        /// <summary>
        /// ESP_trips holds the index-21 slot at offset 42; in v4 and v5 that slot is ZSCGT_trips.
        /// </summary>
        [DataPoint(2006, 21, eVT.u16, 1)]
        public UInt16 ESP_trips;
        [DataPoint(2006, 22, eVT.u16, 1)]
        public UInt16 AR_LS_reclosures;
        /// <summary>
        /// LP_trips holds the index-23 slot at offset 46; in every earlier counter layout that slot
        /// is OC7_trips.
        /// </summary>
        [DataPoint(2006, 23, eVT.u16, 1)]
        public UInt16 LP_trips;
        [DataPoint(2006, 24, eVT.u16, 1)]
        public UInt16 OP_trips;
        [DataPoint(2006, 25, eVT.u16, 1)]
        public UInt16 UP_trips;
        [DataPoint(2006, 26, eVT.u16, 1)]
        public UInt16 OT_trips;
        [DataPoint(2006, 27, eVT.u16, 1)]
        public UInt16 MSD_trips;
        [DataPoint(2006, 28, eVT.u32, 1)]
        public UInt32 Total_CO;
        [DataPoint(2006, 29, eVT.u16, 1)]
        public UInt16 ContactWear;
        [DataPoint(2006, 30, eVT.u16, 1)]
        public UInt16 APickups;
        [DataPoint(2006, 31, eVT.u16, 1)]
        public UInt16 BPickups;
        [DataPoint(2006, 32, eVT.u16, 1)]
        public UInt16 CPickups;
        [DataPoint(2006, 33, eVT.u16, 1)]
        public UInt16 NPickups;
        [DataPoint(2006, 34, eVT.u16, 3)]
        public UInt16 SDP_trips;
        [DataPoint(2006, 35, eVT.u16, 3)]
        public UInt16 AR_SDP_reclosures;
        [DataPoint(2006, 36, eVT.u16, 4)]
        public UInt16 OF_trips;
        [DataPoint(2006, 37, eVT.u16, 4)]
        public UInt16 AR_OF_reclosures;
        [DataPoint(2006, 38, eVT.u16, 4)]
        public UInt16 NAP_trips;
        [DataPoint(2006, 39, eVT.u16, 4)]
        public UInt16 AR_NAP_reclosures;
        [DataPoint(2006, 40, eVT.u16, 4)]
        public UInt16 OC_SEC_trips;
        [DataPoint(2006, 41, eVT.u16, 4)]
        public UInt16 EF_SEC_trips;
        [DataPoint(2006, 42, eVT.u16, 4)]
        public UInt16 SEF_SEC_trips;
        [DataPoint(2006, 43, eVT.u16, 4)]
        public UInt16 ARSEC_reclosures;
        [DataPoint(2006, 44, eVT.u16, 4)]
        public UInt16 OCID_fault_detections;
        [DataPoint(2006, 45, eVT.u16, 4)]
        public UInt16 EFID_fault_detections;
        [DataPoint(2006, 46, eVT.u16, 4)]
        public UInt16 SEFID_fault_detections;
        [DataPoint(2006, 47, eVT.u16, 5)]
        public UInt16 LAS_trips;
        [DataPoint(2006, 48, eVT.u16, 5)]
        public UInt16 ARLAS_reclosures;
        [DataPoint(2006, 49, eVT.u16, 5)]
        public UInt16 STDP_trips;
        /// <summary>
        /// SDPR_trips is the first v6 addition. Its offset of 100 equals the total size of the v5
        /// layout.
        /// </summary>
        [DataPoint(2006, 50, eVT.u16, 6)]
        public UInt16 SDPR_trips;
        [DataPoint(2006, 51, eVT.u16, 6)]
        public UInt16 ABRMRS_trips;
        [DataPoint(2006, 52, eVT.u16, 6)]
        public UInt16 ABRMRS_reclosures;
        [DataPoint(2006, 53, eVT.u16, 6)]
        public UInt16 BRF_trips;
    }
    /// <summary>
    /// Measurement block with first DataPoint argument 2010, using four value types. It has 31
    /// two-byte fields (signed only for PFa, PFb, PFc and PF) and 20 signed four-byte fields, for
    /// 31 × 2 + 20 × 4 = 142 bytes. The fourth argument is 1 on indices 1 to 47 and 6 on indices 48
    /// to 51.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_ME_v6
    {
        [DataPoint(2010, 1, eVT.u16, 1)]
        public UInt16 Ia;
        [DataPoint(2010, 2, eVT.u16, 1)]
        public UInt16 Ib;
        [DataPoint(2010, 3, eVT.u16, 1)]
        public UInt16 Ic;
        [DataPoint(2010, 4, eVT.u16, 1)]
        public UInt16 In;
        [DataPoint(2010, 5, eVT.u16, 1)]
        public UInt16 I1;
        [DataPoint(2010, 6, eVT.u16, 1)]
        public UInt16 I2;
        [DataPoint(2010, 7, eVT.u16, 1)]
        public UInt16 U1;
        [DataPoint(2010, 8, eVT.u16, 1)]
        public UInt16 U2;
        [DataPoint(2010, 9, eVT.u16, 1)]
        public UInt16 U0;
        [DataPoint(2010, 10, eVT.u16, 1)]
        public UInt16 F;
        /// <summary>
        /// PFa through PF are the block's only signed 16-bit fields, matching eVT.i16. Unlike the
        /// unsigned fields around them, they can hold values from −32768 to 32767.
        /// </summary>
        [DataPoint(2010, 11, eVT.i16, 1)]
        public Int16 PFa;
        [DataPoint(2010, 12, eVT.i16, 1)]
        public Int16 PFb;
        [DataPoint(2010, 13, eVT.i16, 1)]
        public Int16 PFc;
        [DataPoint(2010, 14, eVT.i16, 1)]
        public Int16 PF;
        [DataPoint(2010, 15, eVT.u16, 1)]
        public UInt16 Ua;
        [DataPoint(2010, 16, eVT.u16, 1)]
        public UInt16 Ub;
        [DataPoint(2010, 17, eVT.u16, 1)]
        public UInt16 Uc;
        [DataPoint(2010, 18, eVT.u16, 1)]
        public UInt16 Uab;
        [DataPoint(2010, 19, eVT.u16, 1)]
        public UInt16 Ubc;
        [DataPoint(2010, 20, eVT.u16, 1)]
        public UInt16 Uca;
        /// <summary>
        /// The sixteen Int32 fields from PaLow to ELow start at offset 20 × 2 = 40, which is
        /// already 4-byte aligned. They run through offset 103, so PS begins at 104.
        /// </summary>
        [DataPoint(2010, 21, eVT.i32, 1)]
        public Int32 PaLow;
        [DataPoint(2010, 22, eVT.i32, 1)]
        public Int32 PbLow;
        [DataPoint(2010, 23, eVT.i32, 1)]
        public Int32 PcLow;
        [DataPoint(2010, 24, eVT.i32, 1)]
        public Int32 PLow;
        [DataPoint(2010, 25, eVT.i32, 1)]
        public Int32 QaLow;
        [DataPoint(2010, 26, eVT.i32, 1)]
        public Int32 QbLow;
        [DataPoint(2010, 27, eVT.i32, 1)]
        public Int32 QcLow;
        [DataPoint(2010, 28, eVT.i32, 1)]
        public Int32 QLow;
        [DataPoint(2010, 29, eVT.i32, 1)]
        public Int32 WaLow;
        [DataPoint(2010, 30, eVT.i32, 1)]
        public Int32 WbLow;
        [DataPoint(2010, 31, eVT.i32, 1)]
        public Int32 WcLow;
        [DataPoint(2010, 32, eVT.i32, 1)]
        public Int32 WLow;
        [DataPoint(2010, 33, eVT.i32, 1)]
        public Int32 EaLow;
        [DataPoint(2010, 34, eVT.i32, 1)]
        public Int32 EbLow;
        [DataPoint(2010, 35, eVT.i32, 1)]
        public Int32 EcLow;
        [DataPoint(2010, 36, eVT.i32, 1)]
        public Int32 ELow;
        /// <summary>
        /// PS returns to 16-bit width. The eleven 16-bit fields from PS through Uca_minus fill
        /// offsets 104 to 125.
        /// </summary>
        [DataPoint(2010, 37, eVT.u16, 1)]
        public UInt16 PS;
        [DataPoint(2010, 38, eVT.u16, 1)]
        public UInt16 U1_minus;
        [DataPoint(2010, 39, eVT.u16, 1)]
        public UInt16 U2_minus;
        [DataPoint(2010, 40, eVT.u16, 1)]
        public UInt16 U0_minus;
        [DataPoint(2010, 41, eVT.u16, 1)]
        public UInt16 F_minus;
        [DataPoint(2010, 42, eVT.u16, 1)]
        public UInt16 Ua_minus;
        [DataPoint(2010, 43, eVT.u16, 1)]
        public UInt16 Ub_minus;
        [DataPoint(2010, 44, eVT.u16, 1)]
        public UInt16 Uc_minus;
        [DataPoint(2010, 45, eVT.u16, 1)]
        public UInt16 Uab_minus;
        [DataPoint(2010, 46, eVT.u16, 1)]
        public UInt16 Ubc_minus;
        [DataPoint(2010, 47, eVT.u16, 1)]
        public UInt16 Uca_minus;
        /// <summary>
        /// Sa starts at offset 126, which is not a multiple of 4, so these four Int32 fields depend
        /// on Pack = 1 to stay unpadded. Default packing would move Sa to 128 and grow the struct
        /// to 144 bytes.
        /// </summary>
        [DataPoint(2010, 48, eVT.i32, 6)]
        public Int32 Sa;
        [DataPoint(2010, 49, eVT.i32, 6)]
        public Int32 Sb;
        [DataPoint(2010, 50, eVT.i32, 6)]
        public Int32 Sc;
        [DataPoint(2010, 51, eVT.i32, 6)]
        public Int32 S;
    }
    /// <summary>
    /// Power-supply block with first DataPoint argument 2014: two unsigned 16-bit fields at offsets
    /// 0 and 2, 4 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_PSE_v1
    {
        [DataPoint(2014, 1, eVT.u16, 1)]
        public UInt16 ResidualBatteryCapacitance;
        [DataPoint(2014, 2, eVT.u16, 1)]
        public UInt16 ResidualBatteryLifetime;
    }
    /// <summary>
    /// Keeps the two v1 fields at offsets 0 and 2 and appends four 16-bit fields, each with fourth
    /// argument 5, at offsets 4, 6, 8 and 10, for 12 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_PSE_v5
    {
        [DataPoint(2014, 1, eVT.u16, 1)]
        public UInt16 ResidualBatteryCapacitance;
        [DataPoint(2014, 2, eVT.u16, 1)]
        public UInt16 ResidualBatteryLifetime;
        /// <summary>
        /// BatteryVoltage and BatteryCurrent are signed (Int16 with eVT.i16), so they can hold
        /// negative values; ChargerState and RTUpower go back to unsigned.
        /// </summary>
        [DataPoint(2014, 3, eVT.i16, 5)]
        public Int16 BatteryVoltage;
        [DataPoint(2014, 4, eVT.i16, 5)]
        public Int16 BatteryCurrent;
        [DataPoint(2014, 5, eVT.u16, 5)]
        public UInt16 ChargerState;
        [DataPoint(2014, 6, eVT.u16, 5)]
        public UInt16 RTUpower;
    }
    /// <summary>
    /// Link-counter block with first DataPoint argument 2012, covering indices 17 to 31. It holds
    /// fifteen unsigned 32-bit fields, 60 bytes in all. Since every field is 4 bytes wide, each one
    /// is 4-byte aligned even with Pack = 1; the field at index n sits at offset 4 × (n − 17).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct SS_Modbus_v1
    {
        /// <summary>
        /// The first four fields are running counts at offsets 0, 4, 8 and 12. Their time pairs
        /// follow from offset 16 in the same order: transmitted, received, CRC error, timeout.
        /// </summary>
        [DataPoint(2012, 17, eVT.u32, 1)]
        public UInt32 TransmittedFrames;
        [DataPoint(2012, 18, eVT.u32, 1)]
        public UInt32 ReceivedFrames;
        [DataPoint(2012, 19, eVT.u32, 1)]
        public UInt32 CRCerrors;
        [DataPoint(2012, 20, eVT.u32, 1)]
        public UInt32 Timeouts;
        /// <summary>
        /// Each time value spans two adjacent 32-bit fields, Low then High; for example,
        /// LastTransmittedFrameTimeLow is at offset 16 and LastTransmittedFrameTimeHigh at 20.
        /// Swapping the two declarations would swap which half is read from which offset.
        /// </summary>
        [DataPoint(2012, 21, eVT.u32, 1)]
        public UInt32 LastTransmittedFrameTimeLow;
        [DataPoint(2012, 22, eVT.u32, 1)]
        public UInt32 LastTransmittedFrameTimeHigh;
        [DataPoint(2012, 23, eVT.u32, 1)]
        public UInt32 LastReceivedFrameTimeLow;
        [DataPoint(2012, 24, eVT.u32, 1)]
        public UInt32 LastReceivedFrameTimeHigh;
        [DataPoint(2012, 25, eVT.u32, 1)]
        public UInt32 LastCRCerrorTimeLow;
        [DataPoint(2012, 26, eVT.u32, 1)]
        public UInt32 LastCRCerrorTimeHigh;
        [DataPoint(2012, 27, eVT.u32, 1)]
        public UInt32 LastTimeoutTimeLow;
        [DataPoint(2012, 28, eVT.u32, 1)]
        public UInt32 LastTimeoutTimeHigh;
        /// <summary>
        /// ExceptionResponses sits at offset 48 and is followed directly by its own Low/High time
        /// pair at 52 and 56. LastExceptionResponsesTimeHigh ends the 60-byte layout.
        /// </summary>
        [DataPoint(2012, 29, eVT.u32, 1)]
        public UInt32 ExceptionResponses;
        [DataPoint(2012, 30, eVT.u32, 1)]
        public UInt32 LastExceptionResponsesTimeLow;
        [DataPoint(2012, 31, eVT.u32, 1)]
        public UInt32 LastExceptionResponsesTimeHigh;
    }
}
