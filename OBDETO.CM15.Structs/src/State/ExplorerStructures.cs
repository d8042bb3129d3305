/*
 * Declares fixed-layout binary records. Each is a flat run of 16-bit, 32-bit or fixed-width text
 * fields, and field order is also byte order. Every field carries a DataPoint tag with four parts:
 * a group number shared by the whole struct, a running index from 1, a value-type tag that matches
 * the C# field type, and a fourth numeric argument. Several structs are versions of one group:
 * SS_Prot_v4, v6 and v10 all use group 2002, and SS_Soft_v1 and v7 both use group 2013. Each later
 * version keeps the earlier indexes at the same offsets and appends new ones at the end, though a
 * few indexes change name between versions. No methods are declared, so the structs only hold
 * values.
 */
using System.Runtime.InteropServices;

namespace OBDETO.CM15.Structs.State
{
    /// <summary>
    /// Sequential layout with Pack = 1 places the fields in declaration order with no padding, so
    /// each ushort sits at byte offset (index − 1) × 2; for example ProtOn, index 10, lies at
    /// offset 18. Moving, inserting or retyping a field shifts every later offset and changes the
    /// total of 78 fields × 2 = 156 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Prot_v10
    {
        /// <summary>
        /// The fourth DataPoint argument is 1 for indexes 1 through 22 and changes in blocks
        /// further down, so copy each field's value unchanged when moving it between versions.
        /// </summary>
        [DataPoint(2002, 1, eVT.u16, 1)]
        public ushort Closed;
        [DataPoint(2002, 2, eVT.u16, 1)]
        public ushort RemoteOn;
        [DataPoint(2002, 3, eVT.u16, 1)]
        public ushort Lockout;
        [DataPoint(2002, 4, eVT.u16, 1)]
        public ushort ArcLockout;
        [DataPoint(2002, 5, eVT.u16, 1)]
        public ushort ARInitiated;
        [DataPoint(2002, 6, eVT.u16, 1)]
        public ushort ProtectionActive;
        [DataPoint(2002, 7, eVT.u16, 1)]
        public ushort CM_fault;
        [DataPoint(2002, 8, eVT.u16, 1)]
        public ushort Malfunction;
        [DataPoint(2002, 9, eVT.u16, 1)]
        public ushort Warning;

        /// <summary>
        /// ProtOn through RCdoorOpen, indexes 10 to 22, still use fourth argument 1; the blank line
        /// above only separates them visually and changes nothing in the layout or the tags.
        /// </summary>
        [DataPoint(2002, 10, eVT.u16, 1)]
        public ushort ProtOn;
        [DataPoint(2002, 11, eVT.u16, 1)]
        public ushort ARon;
        [DataPoint(2002, 12, eVT.u16, 1)]
        public ushort ABRon;
        [DataPoint(2002, 13, eVT.u16, 1)]
        public ushort Group1On;
        [DataPoint(2002, 14, eVT.u16, 1)]
        public ushort Group2On;
        [DataPoint(2002, 15, eVT.u16, 1)]
        public ushort Group3On;
        [DataPoint(2002, 16, eVT.u16, 1)]
        public ushort Group4On;
        [DataPoint(2002, 17, eVT.u16, 1)]
        public ushort Remon;
        [DataPoint(2002, 18, eVT.u16, 1)]
        public ushort HLon;
        [DataPoint(2002, 19, eVT.u16, 1)]
        public ushort EFon;
        [DataPoint(2002, 20, eVT.u16, 1)]
        public ushort SEFon;
        [DataPoint(2002, 21, eVT.u16, 1)]
        public ushort SelectorPosition;
        [DataPoint(2002, 22, eVT.u16, 1)]
        public ushort RCdoorOpen;

        /// <summary>
        /// From index 23 the fourth argument is 1 &lt;&lt; 2, which evaluates to 4; the block of
        /// indexes 23 to 44 carries the same value in SS_Prot_v4 and SS_Prot_v6.
        /// </summary>
        [DataPoint(2002, 23, eVT.u16, 1 << 2)]
        public ushort UVon;
        [DataPoint(2002, 24, eVT.u16, 1 << 2)]
        public ushort UFon;
        [DataPoint(2002, 25, eVT.u16, 1 << 2)]
        public ushort LSon;
        [DataPoint(2002, 26, eVT.u16, 1 << 2)]
        public ushort VUon;
        [DataPoint(2002, 27, eVT.u16, 1 << 2)]
        public ushort CUon;
        [DataPoint(2002, 28, eVT.u16, 1 << 2)]
        public ushort NVSon;
        [DataPoint(2002, 29, eVT.u16, 1 << 2)]
        public ushort BFSon;
        [DataPoint(2002, 30, eVT.u16, 1 << 2)]
        public ushort OVon;
        [DataPoint(2002, 31, eVT.u16, 1 << 2)]
        public ushort LPon;
        [DataPoint(2002, 32, eVT.u16, 1 << 2)]
        public ushort OP1on;
        [DataPoint(2002, 33, eVT.u16, 1 << 2)]
        public ushort BRFon;
        [DataPoint(2002, 34, eVT.u16, 1 << 2)]
        public ushort UPon;
        [DataPoint(2002, 35, eVT.u16, 1 << 2)]
        public ushort OTon;
        [DataPoint(2002, 36, eVT.u16, 1 << 2)]
        public ushort MSDon;
        [DataPoint(2002, 37, eVT.u16, 1 << 2)]
        public ushort ESPon;
        [DataPoint(2002, 38, eVT.u16, 1 << 2)]
        public ushort OFon;
        [DataPoint(2002, 39, eVT.u16, 1 << 2)]
        public ushort NAPon;
        [DataPoint(2002, 40, eVT.u16, 1 << 2)]
        public ushort SECon;
        [DataPoint(2002, 41, eVT.u16, 1 << 2)]
        public ushort CCVon;
        [DataPoint(2002, 42, eVT.u16, 1 << 2)]
        public ushort OC_FlagOn;
        [DataPoint(2002, 43, eVT.u16, 1 << 2)]
        public ushort EF_FlagOn;
        [DataPoint(2002, 44, eVT.u16, 1 << 2)]
        public ushort SEF_FlagOn;

        /// <summary>
        /// Here the fourth argument is 1 &lt;&lt; 2 | 2. Shift binds tighter than bitwise OR, so it
        /// evaluates as (1 &lt;&lt; 2) | 2 = 6; read the other way it would be 1 &lt;&lt; (2 | 2) =
        /// 4. Indexes 45 through 75 all use 6.
        /// </summary>
        [DataPoint(2002, 45, eVT.u16, 1 << 2 | 2)]
        public ushort STDPon;
        [DataPoint(2002, 46, eVT.u16, 1 << 2 | 2)]
        public ushort ARonCP;
        [DataPoint(2002, 47, eVT.u16, 1 << 2 | 2)]
        public ushort LASon;
        [DataPoint(2002, 48, eVT.u16, 1 << 2 | 2)]
        public ushort CloseProhibited;
        [DataPoint(2002, 49, eVT.u16, 1 << 2 | 2)]
        public ushort ReadyToClose;
        [DataPoint(2002, 50, eVT.u16, 1 << 2 | 2)]
        public ushort CoilFault;
        [DataPoint(2002, 51, eVT.u16, 1 << 2 | 2)]
        public ushort BreakerFault;
        [DataPoint(2002, 52, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseVaOK;
        [DataPoint(2002, 53, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseVbOK;
        [DataPoint(2002, 54, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseVcOK;
        [DataPoint(2002, 55, eVT.u16, 1 << 2 | 2)]
        public ushort LowSet_1Trip;
        [DataPoint(2002, 56, eVT.u16, 1 << 2 | 2)]
        public ushort LowSet_2Trip;
        [DataPoint(2002, 57, eVT.u16, 1 << 2 | 2)]
        public ushort HighSetTrip;
        [DataPoint(2002, 58, eVT.u16, 1 << 2 | 2)]
        public ushort OCaTrip;
        [DataPoint(2002, 59, eVT.u16, 1 << 2 | 2)]
        public ushort OCbTrip;
        [DataPoint(2002, 60, eVT.u16, 1 << 2 | 2)]
        public ushort OCcTrip;
        [DataPoint(2002, 61, eVT.u16, 1 << 2 | 2)]
        public ushort Eftrip;
        [DataPoint(2002, 62, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseA_BF;
        [DataPoint(2002, 63, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseB_BF;
        [DataPoint(2002, 64, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseC_BF;
        [DataPoint(2002, 65, eVT.u16, 1 << 2 | 2)]
        public ushort SoftwareUploaded;
        [DataPoint(2002, 66, eVT.u16, 1 << 2 | 2)]
        public ushort EnergyMeterPasswordChange;
        [DataPoint(2002, 67, eVT.u16, 1 << 2 | 2)]
        public ushort EnergyMeterClockCorrection;
        [DataPoint(2002, 68, eVT.u16, 1 << 2 | 2)]
        public ushort DateAndTimeUploaded;
        [DataPoint(2002, 69, eVT.u16, 1 << 2 | 2)]
        public ushort OverMaxPower;
        [DataPoint(2002, 70, eVT.u16, 1 << 2 | 2)]
        public ushort UnauthorizedAccessAttempt;
        [DataPoint(2002, 71, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseA_voltagePresent;
        [DataPoint(2002, 72, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseB_voltagePresent;
        [DataPoint(2002, 73, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseC_voltagePresent;
        [DataPoint(2002, 74, eVT.u16, 1 << 2 | 2)]
        public ushort AuxiliarySupplyPresent;

        /// <summary>
        /// SelfcheckUnsuccessful, index 75 at offset 148, is the last field SS_Prot_v10 shares with
        /// SS_Prot_v6; the three fields below appear only in this version.
        /// </summary>
        [DataPoint(2002, 75, eVT.u16, 1 << 2 | 2)]
        public ushort SelfcheckUnsuccessful;
        /// <summary>
        /// The fourth argument changes to 1 &lt;&lt; 3 | 2, which evaluates to 8 | 2 = 10, for
        /// indexes 76 to 78. Role starts at offset 150, and Incomer at offset 154 ends the struct
        /// at byte 156.
        /// </summary>
        [DataPoint(2002, 76, eVT.u16, 1 << 3 | 2)]
        public ushort Role;
        [DataPoint(2002, 77, eVT.u16, 1 << 3 | 2)]
        public ushort ReserveReady;
        [DataPoint(2002, 78, eVT.u16, 1 << 3 | 2)]
        public ushort Incomer;
    }

    /// <summary>
    /// Holds the first 44 indexes of group 2002 in 88 bytes (44 × 2). Its offsets match SS_Prot_v6
    /// and SS_Prot_v10 for the same indexes, but three of those indexes carry different field names
    /// here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Prot_v4
    {
        /// <summary>
        /// Indexes 1 to 16, 18 to 30, 32 and 34 to 44 have the same names, types and tags as in
        /// SS_Prot_v6 and SS_Prot_v10; only indexes 17, 31 and 33 differ.
        /// </summary>
        [DataPoint(2002, 1, eVT.u16, 1)]
        public ushort Closed;
        [DataPoint(2002, 2, eVT.u16, 1)]
        public ushort RemoteOn;
        [DataPoint(2002, 3, eVT.u16, 1)]
        public ushort Lockout;
        [DataPoint(2002, 4, eVT.u16, 1)]
        public ushort ArcLockout;
        [DataPoint(2002, 5, eVT.u16, 1)]
        public ushort ARInitiated;
        [DataPoint(2002, 6, eVT.u16, 1)]
        public ushort ProtectionActive;
        [DataPoint(2002, 7, eVT.u16, 1)]
        public ushort CM_fault;
        [DataPoint(2002, 8, eVT.u16, 1)]
        public ushort Malfunction;
        [DataPoint(2002, 9, eVT.u16, 1)]
        public ushort Warning;

        [DataPoint(2002, 10, eVT.u16, 1)]
        public ushort ProtOn;
        [DataPoint(2002, 11, eVT.u16, 1)]
        public ushort ARon;
        [DataPoint(2002, 12, eVT.u16, 1)]
        public ushort ABRon;
        [DataPoint(2002, 13, eVT.u16, 1)]
        public ushort Group1On;
        [DataPoint(2002, 14, eVT.u16, 1)]
        public ushort Group2On;
        [DataPoint(2002, 15, eVT.u16, 1)]
        public ushort Group3On;
        [DataPoint(2002, 16, eVT.u16, 1)]
        public ushort Group4On;
        /// <summary>
        /// Index 17 is named ZSCGon here, while SS_Prot_v6 and SS_Prot_v10 name the same index and
        /// offset 32 Remon, so the same two bytes read under a different name depending on which
        /// version is used.
        /// </summary>
        [DataPoint(2002, 17, eVT.u16, 1)]
        public ushort ZSCGon;
        [DataPoint(2002, 18, eVT.u16, 1)]
        public ushort HLon;
        [DataPoint(2002, 19, eVT.u16, 1)]
        public ushort EFon;
        [DataPoint(2002, 20, eVT.u16, 1)]
        public ushort SEFon;
        [DataPoint(2002, 21, eVT.u16, 1)]
        public ushort SelectorPosition;
        [DataPoint(2002, 22, eVT.u16, 1)]
        public ushort RCdoorOpen;

        [DataPoint(2002, 23, eVT.u16, 1 << 2)]
        public ushort UVon;
        [DataPoint(2002, 24, eVT.u16, 1 << 2)]
        public ushort UFon;
        [DataPoint(2002, 25, eVT.u16, 1 << 2)]
        public ushort LSon;
        [DataPoint(2002, 26, eVT.u16, 1 << 2)]
        public ushort VUon;
        [DataPoint(2002, 27, eVT.u16, 1 << 2)]
        public ushort CUon;
        [DataPoint(2002, 28, eVT.u16, 1 << 2)]
        public ushort NVSon;
        [DataPoint(2002, 29, eVT.u16, 1 << 2)]
        public ushort BFSon;
        [DataPoint(2002, 30, eVT.u16, 1 << 2)]
        public ushort OVon;
        /// <summary>
        /// Index 31, at offset 60, is OC7on here but LPon in the later versions.
        /// </summary>
        [DataPoint(2002, 31, eVT.u16, 1 << 2)]
        public ushort OC7on;
        [DataPoint(2002, 32, eVT.u16, 1 << 2)]
        public ushort OP1on;
        /// <summary>
        /// Index 33, at offset 64, is OP2on here but BRFon in the later versions; OP1on at index
        /// 32, between them, keeps its name in all three.
        /// </summary>
        [DataPoint(2002, 33, eVT.u16, 1 << 2)]
        public ushort OP2on;
        [DataPoint(2002, 34, eVT.u16, 1 << 2)]
        public ushort UPon;
        [DataPoint(2002, 35, eVT.u16, 1 << 2)]
        public ushort OTon;
        [DataPoint(2002, 36, eVT.u16, 1 << 2)]
        public ushort MSDon;
        [DataPoint(2002, 37, eVT.u16, 1 << 2)]
        public ushort ESPon;
        [DataPoint(2002, 38, eVT.u16, 1 << 2)]
        public ushort OFon;
        [DataPoint(2002, 39, eVT.u16, 1 << 2)]
        public ushort NAPon;
        [DataPoint(2002, 40, eVT.u16, 1 << 2)]
        public ushort SECon;
        [DataPoint(2002, 41, eVT.u16, 1 << 2)]
        public ushort CCVon;
        [DataPoint(2002, 42, eVT.u16, 1 << 2)]
        public ushort OC_FlagOn;
        [DataPoint(2002, 43, eVT.u16, 1 << 2)]
        public ushort EF_FlagOn;
        [DataPoint(2002, 44, eVT.u16, 1 << 2)]
        public ushort SEF_FlagOn;
    }

    /// <summary>
    /// Carries indexes 1 to 75 of group 2002 in 150 bytes. It equals SS_Prot_v10 without that
    /// struct's last three fields, so the two share every offset up to byte 150.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Prot_v6
    {
        [DataPoint(2002, 1, eVT.u16, 1)]
        public ushort Closed;
        [DataPoint(2002, 2, eVT.u16, 1)]
        public ushort RemoteOn;
        [DataPoint(2002, 3, eVT.u16, 1)]
        public ushort Lockout;
        [DataPoint(2002, 4, eVT.u16, 1)]
        public ushort ArcLockout;
        [DataPoint(2002, 5, eVT.u16, 1)]
        public ushort ARInitiated;
        [DataPoint(2002, 6, eVT.u16, 1)]
        public ushort ProtectionActive;
        [DataPoint(2002, 7, eVT.u16, 1)]
        public ushort CM_fault;
        [DataPoint(2002, 8, eVT.u16, 1)]
        public ushort Malfunction;
        [DataPoint(2002, 9, eVT.u16, 1)]
        public ushort Warning;

        [DataPoint(2002, 10, eVT.u16, 1)]
        public ushort ProtOn;
        [DataPoint(2002, 11, eVT.u16, 1)]
        public ushort ARon;
        [DataPoint(2002, 12, eVT.u16, 1)]
        public ushort ABRon;
        [DataPoint(2002, 13, eVT.u16, 1)]
        public ushort Group1On;
        [DataPoint(2002, 14, eVT.u16, 1)]
        public ushort Group2On;
        [DataPoint(2002, 15, eVT.u16, 1)]
        public ushort Group3On;
        [DataPoint(2002, 16, eVT.u16, 1)]
        public ushort Group4On;
        /// <summary>
        /// Remon matches SS_Prot_v10 at index 17, whereas SS_Prot_v4 names this slot ZSCGon.
        /// </summary>
        [DataPoint(2002, 17, eVT.u16, 1)]
        public ushort Remon;
        [DataPoint(2002, 18, eVT.u16, 1)]
        public ushort HLon;
        [DataPoint(2002, 19, eVT.u16, 1)]
        public ushort EFon;
        [DataPoint(2002, 20, eVT.u16, 1)]
        public ushort SEFon;
        [DataPoint(2002, 21, eVT.u16, 1)]
        public ushort SelectorPosition;
        [DataPoint(2002, 22, eVT.u16, 1)]
        public ushort RCdoorOpen;

        [DataPoint(2002, 23, eVT.u16, 1 << 2)]
        public ushort UVon;
        [DataPoint(2002, 24, eVT.u16, 1 << 2)]
        public ushort UFon;
        [DataPoint(2002, 25, eVT.u16, 1 << 2)]
        public ushort LSon;
        [DataPoint(2002, 26, eVT.u16, 1 << 2)]
        public ushort VUon;
        [DataPoint(2002, 27, eVT.u16, 1 << 2)]
        public ushort CUon;
        [DataPoint(2002, 28, eVT.u16, 1 << 2)]
        public ushort NVSon;
        [DataPoint(2002, 29, eVT.u16, 1 << 2)]
        public ushort BFSon;
        [DataPoint(2002, 30, eVT.u16, 1 << 2)]
        public ushort OVon;
        /// <summary>
        /// LPon here and BRFon two fields below replace the SS_Prot_v4 names OC7on and OP2on at
        /// indexes 31 and 33.
        /// </summary>
        [DataPoint(2002, 31, eVT.u16, 1 << 2)]
        public ushort LPon;
        [DataPoint(2002, 32, eVT.u16, 1 << 2)]
        public ushort OP1on;
        [DataPoint(2002, 33, eVT.u16, 1 << 2)]
        public ushort BRFon;
        [DataPoint(2002, 34, eVT.u16, 1 << 2)]
        public ushort UPon;
        [DataPoint(2002, 35, eVT.u16, 1 << 2)]
        public ushort OTon;
        [DataPoint(2002, 36, eVT.u16, 1 << 2)]
        public ushort MSDon;
        [DataPoint(2002, 37, eVT.u16, 1 << 2)]
        public ushort ESPon;
        [DataPoint(2002, 38, eVT.u16, 1 << 2)]
        public ushort OFon;
        [DataPoint(2002, 39, eVT.u16, 1 << 2)]
        public ushort NAPon;
        [DataPoint(2002, 40, eVT.u16, 1 << 2)]
        public ushort SECon;
        [DataPoint(2002, 41, eVT.u16, 1 << 2)]
        public ushort CCVon;
        [DataPoint(2002, 42, eVT.u16, 1 << 2)]
        public ushort OC_FlagOn;
        [DataPoint(2002, 43, eVT.u16, 1 << 2)]
        public ushort EF_FlagOn;
        [DataPoint(2002, 44, eVT.u16, 1 << 2)]
        public ushort SEF_FlagOn;

        /// <summary>
        /// The appended block starts at offset 88, right after the 88 bytes that SS_Prot_v4 covers,
        /// and all 31 of its fields, indexes 45 to 75, use fourth argument 6.
        /// </summary>
        [DataPoint(2002, 45, eVT.u16, 1 << 2 | 2)]
        public ushort STDPon;
        [DataPoint(2002, 46, eVT.u16, 1 << 2 | 2)]
        public ushort ARonCP;
        [DataPoint(2002, 47, eVT.u16, 1 << 2 | 2)]
        public ushort LASon;
        [DataPoint(2002, 48, eVT.u16, 1 << 2 | 2)]
        public ushort CloseProhibited;
        [DataPoint(2002, 49, eVT.u16, 1 << 2 | 2)]
        public ushort ReadyToClose;
        [DataPoint(2002, 50, eVT.u16, 1 << 2 | 2)]
        public ushort CoilFault;
        [DataPoint(2002, 51, eVT.u16, 1 << 2 | 2)]
        public ushort BreakerFault;
        [DataPoint(2002, 52, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseVaOK;
        [DataPoint(2002, 53, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseVbOK;
        [DataPoint(2002, 54, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseVcOK;
        [DataPoint(2002, 55, eVT.u16, 1 << 2 | 2)]
        public ushort LowSet_1Trip;
        [DataPoint(2002, 56, eVT.u16, 1 << 2 | 2)]
        public ushort LowSet_2Trip;
        [DataPoint(2002, 57, eVT.u16, 1 << 2 | 2)]
        public ushort HighSetTrip;
        [DataPoint(2002, 58, eVT.u16, 1 << 2 | 2)]
        public ushort OCaTrip;
        [DataPoint(2002, 59, eVT.u16, 1 << 2 | 2)]
        public ushort OCbTrip;
        [DataPoint(2002, 60, eVT.u16, 1 << 2 | 2)]
        public ushort OCcTrip;
        [DataPoint(2002, 61, eVT.u16, 1 << 2 | 2)]
        public ushort Eftrip;
        [DataPoint(2002, 62, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseA_BF;
        [DataPoint(2002, 63, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseB_BF;
        [DataPoint(2002, 64, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseC_BF;
        [DataPoint(2002, 65, eVT.u16, 1 << 2 | 2)]
        public ushort SoftwareUploaded;
        [DataPoint(2002, 66, eVT.u16, 1 << 2 | 2)]
        public ushort EnergyMeterPasswordChange;
        [DataPoint(2002, 67, eVT.u16, 1 << 2 | 2)]
        public ushort EnergyMeterClockCorrection;
        [DataPoint(2002, 68, eVT.u16, 1 << 2 | 2)]
        public ushort DateAndTimeUploaded;
        [DataPoint(2002, 69, eVT.u16, 1 << 2 | 2)]
        public ushort OverMaxPower;
        [DataPoint(2002, 70, eVT.u16, 1 << 2 | 2)]
        public ushort UnauthorizedAccessAttempt;
        [DataPoint(2002, 71, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseA_voltagePresent;
        [DataPoint(2002, 72, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseB_voltagePresent;
        [DataPoint(2002, 73, eVT.u16, 1 << 2 | 2)]
        public ushort PhaseC_voltagePresent;
        [DataPoint(2002, 74, eVT.u16, 1 << 2 | 2)]
        public ushort AuxiliarySupplyPresent;

        /// <summary>
        /// As the last field, SelfcheckUnsuccessful ends this struct at byte 150.
        /// </summary>
        [DataPoint(2002, 75, eVT.u16, 1 << 2 | 2)]
        public ushort SelfcheckUnsuccessful;
    }

    /// <summary>
    /// Holds one fixed-width text field under group 2013. Its marshaled size is 16 bytes under the
    /// default Ansi character set that StructLayout uses when no CharSet is given.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Soft_v1
    {
        /// <summary>
        /// ByValTStr with SizeConst = 16 reserves 16 characters inline, and the marshaler keeps the
        /// last one for the terminating null, so at most 15 characters come through. ArrLen in the
        /// DataPoint tag carries the same width, so change both together.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [DataPoint(2013, 1, eVT.str, 1, ArrLen = 16)]
        public string VersionString;
    }

    /// <summary>
    /// Extends SS_Soft_v1 with two more group 2013 text fields. VersionString keeps index 1 and
    /// offset 0, EM_version follows at offset 16 and EM_hash at offset 32, giving 40 bytes in
    /// total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Soft_v7
    {
        /// <summary>
        /// VersionString matches SS_Soft_v1 in index, width and fourth argument, so the first 16
        /// bytes of both versions line up.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [DataPoint(2013, 1, eVT.str, 1, ArrLen = 16)]
        public string VersionString;
        /// <summary>
        /// This field and the next take 1 &lt;&lt; 2 | 3 as fourth argument, which evaluates to 4 |
        /// 3 = 7, while index 1 above keeps 1 as in SS_Soft_v1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        [DataPoint(2013, 2, eVT.str, 1 << 2 | 3, ArrLen = 16)]
        public string EM_version;
        /// <summary>
        /// Only 8 characters wide, so at most 7 characters of text survive marshaling after the
        /// reserved null; SizeConst and ArrLen agree here too.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        [DataPoint(2013, 3, eVT.str, 1 << 2 | 3, ArrLen = 8)]
        public string EM_hash;
    }

    /// <summary>
    /// Holds eight u16 fields under group 2015, indexes 1 to 8, in 16 bytes. Each one uses 3 as
    /// fourth argument, the same low part that SS_Soft_v7 ORs with 1 &lt;&lt; 2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_RIOI_v3
    {
        /// <summary>
        /// RIOI_input1 lies at offset 0 and RIOI_input8 at offset 14, following the (index − 1) × 2
        /// rule of the other ushort structs.
        /// </summary>
        [DataPoint(2015, 1, eVT.u16, 3)]
        public ushort RIOI_input1;
        [DataPoint(2015, 2, eVT.u16, 3)]
        public ushort RIOI_input2;
        [DataPoint(2015, 3, eVT.u16, 3)]
        public ushort RIOI_input3;
        [DataPoint(2015, 4, eVT.u16, 3)]
        public ushort RIOI_input4;
        [DataPoint(2015, 5, eVT.u16, 3)]
        public ushort RIOI_input5;
        [DataPoint(2015, 6, eVT.u16, 3)]
        public ushort RIOI_input6;
        [DataPoint(2015, 7, eVT.u16, 3)]
        public ushort RIOI_input7;
        [DataPoint(2015, 8, eVT.u16, 3)]
        public ushort RIOI_input8;
    }

    /// <summary>
    /// Holds ten u16 fields under group 2011, indexes 1 to 10, in 20 bytes, all with fourth
    /// argument 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_Time_v1
    {
        /// <summary>
        /// The absolute time is stored as three separate 16-bit words named Low, Medium and High,
        /// at offsets 0, 2 and 4. The struct holds them as independent fields and does no joining
        /// of its own.
        /// </summary>
        [DataPoint(2011, 1, eVT.u16, 1)]
        public ushort AbsoluteTimeLow;
        [DataPoint(2011, 2, eVT.u16, 1)]
        public ushort AbsoluteTimeMedium;
        [DataPoint(2011, 3, eVT.u16, 1)]
        public ushort AbsoluteTimeHigh;
        /// <summary>
        /// Year through Millisecond follow at offsets 6 to 18. Each is a plain ushort with no range
        /// enforced here, so a Month of 0 or 13 is stored exactly as read.
        /// </summary>
        [DataPoint(2011, 4, eVT.u16, 1)]
        public ushort Year;
        [DataPoint(2011, 5, eVT.u16, 1)]
        public ushort Month;
        [DataPoint(2011, 6, eVT.u16, 1)]
        public ushort Day;
        [DataPoint(2011, 7, eVT.u16, 1)]
        public ushort Hour;
        [DataPoint(2011, 8, eVT.u16, 1)]
        public ushort Minute;
        [DataPoint(2011, 9, eVT.u16, 1)]
        public ushort Second;
        [DataPoint(2011, 10, eVT.u16, 1)]
        public ushort Millisecond;
    }

    /// <summary>
    /// Holds sixteen u32 fields under group 2012. Unlike the other structs, each slot is 4 bytes,
    /// so the struct spans 64 bytes and field n sits at offset (n − 1) × 4; for example
    /// ReceivedBytes, index 5, lies at 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_TCI_v1
    {
        /// <summary>
        /// The value-type tag is u32 to match the uint field. Changing the C# type to ushort would
        /// halve this slot and shift every later field back by 2 bytes.
        /// </summary>
        [DataPoint(2012, 1, eVT.u32, 1)]
        public uint TCI_Active;
        [DataPoint(2012, 2, eVT.u32, 1)]
        public uint ActiveTCI_Protocol;
        [DataPoint(2012, 3, eVT.u32, 1)]
        public uint ActiveRTU_Type;
        /// <summary>
        /// TransmittedBytes and the counts after it are unsigned 32-bit, so each holds 0 to
        /// 4294967295.
        /// </summary>
        [DataPoint(2012, 4, eVT.u32, 1)]
        public uint TransmittedBytes;
        [DataPoint(2012, 5, eVT.u32, 1)]
        public uint ReceivedBytes;
        [DataPoint(2012, 6, eVT.u32, 1)]
        public uint Collisions;
        [DataPoint(2012, 7, eVT.u32, 1)]
        public uint CallAttempts;
        [DataPoint(2012, 8, eVT.u32, 1)]
        public uint CallUnAnswered;
        [DataPoint(2012, 9, eVT.u32, 1)]
        public uint CallBusy;
        [DataPoint(2012, 10, eVT.u32, 1)]
        public uint CallDropOuts;
        /// <summary>
        /// The last six fields, DCD through RI, occupy offsets 40 to 60, and RI ends the struct at
        /// byte 64.
        /// </summary>
        [DataPoint(2012, 11, eVT.u32, 1)]
        public uint DCD;
        [DataPoint(2012, 12, eVT.u32, 1)]
        public uint DTR;
        [DataPoint(2012, 13, eVT.u32, 1)]
        public uint DSR;
        [DataPoint(2012, 14, eVT.u32, 1)]
        public uint RTS;
        [DataPoint(2012, 15, eVT.u32, 1)]
        public uint CTS;
        [DataPoint(2012, 16, eVT.u32, 1)]
        public uint RI;
    }

    /// <summary>
    /// Holds sixty-four u16 counters under group 2008, with indexes 1 to 64 matching the number in
    /// each field name, in 128 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SS_UDcounters_v1
    {
        /// <summary>
        /// Each counter is a ushort, so it holds 0 to 65535 and occupies offset (n − 1) × 2;
        /// UCounter1 is at 0 and UCounter2 at 2.
        /// </summary>
        [DataPoint(2008, 1, eVT.u16, 1)]
        public ushort UCounter1;
        [DataPoint(2008, 2, eVT.u16, 1)]
        public ushort UCounter2;
        [DataPoint(2008, 3, eVT.u16, 1)]
        public ushort UCounter3;
        [DataPoint(2008, 4, eVT.u16, 1)]
        public ushort UCounter4;
        [DataPoint(2008, 5, eVT.u16, 1)]
        public ushort UCounter5;
        [DataPoint(2008, 6, eVT.u16, 1)]
        public ushort UCounter6;
        [DataPoint(2008, 7, eVT.u16, 1)]
        public ushort UCounter7;
        [DataPoint(2008, 8, eVT.u16, 1)]
        public ushort UCounter8;
        [DataPoint(2008, 9, eVT.u16, 1)]
        public ushort UCounter9;
        [DataPoint(2008, 10, eVT.u16, 1)]
        public ushort UCounter10;
        [DataPoint(2008, 11, eVT.u16, 1)]
        public ushort UCounter11;
        [DataPoint(2008, 12, eVT.u16, 1)]
        public ushort UCounter12;
        [DataPoint(2008, 13, eVT.u16, 1)]
        public ushort UCounter13;
        [DataPoint(2008, 14, eVT.u16, 1)]
        public ushort UCounter14;
        [DataPoint(2008, 15, eVT.u16, 1)]
        public ushort UCounter15;
        [DataPoint(2008, 16, eVT.u16, 1)]
        public ushort UCounter16;
        [DataPoint(2008, 17, eVT.u16, 1)]
        public ushort UCounter17;
        [DataPoint(2008, 18, eVT.u16, 1)]
        public ushort UCounter18;
        [DataPoint(2008, 19, eVT.u16, 1)]
        public ushort UCounter19;
        [DataPoint(2008, 20, eVT.u16, 1)]
        public ushort UCounter20;
        [DataPoint(2008, 21, eVT.u16, 1)]
        public ushort UCounter21;
        [DataPoint(2008, 22, eVT.u16, 1)]
        public ushort UCounter22;
        [DataPoint(2008, 23, eVT.u16, 1)]
        public ushort UCounter23;
        [DataPoint(2008, 24, eVT.u16, 1)]
        public ushort UCounter24;
        [DataPoint(2008, 25, eVT.u16, 1)]
        public ushort UCounter25;
        [DataPoint(2008, 26, eVT.u16, 1)]
        public ushort UCounter26;
        [DataPoint(2008, 27, eVT.u16, 1)]
        public ushort UCounter27;
        [DataPoint(2008, 28, eVT.u16, 1)]
        public ushort UCounter28;
        [DataPoint(2008, 29, eVT.u16, 1)]
        public ushort UCounter29;
        [DataPoint(2008, 30, eVT.u16, 1)]
        public ushort UCounter30;
        [DataPoint(2008, 31, eVT.u16, 1)]
        public ushort UCounter31;
        [DataPoint(2008, 32, eVT.u16, 1)]
        public ushort UCounter32;
        [DataPoint(2008, 33, eVT.u16, 1)]
        public ushort UCounter33;
        [DataPoint(2008, 34, eVT.u16, 1)]
        public ushort UCounter34;
        [DataPoint(2008, 35, eVT.u16, 1)]
        public ushort UCounter35;
        [DataPoint(2008, 36, eVT.u16, 1)]
        public ushort UCounter36;
        [DataPoint(2008, 37, eVT.u16, 1)]
        public ushort UCounter37;
        [DataPoint(2008, 38, eVT.u16, 1)]
        public ushort UCounter38;
        [DataPoint(2008, 39, eVT.u16, 1)]
        public ushort UCounter39;
        [DataPoint(2008, 40, eVT.u16, 1)]
        public ushort UCounter40;
        [DataPoint(2008, 41, eVT.u16, 1)]
        public ushort UCounter41;
        [DataPoint(2008, 42, eVT.u16, 1)]
        public ushort UCounter42;
        [DataPoint(2008, 43, eVT.u16, 1)]
        public ushort UCounter43;
        [DataPoint(2008, 44, eVT.u16, 1)]
        public ushort UCounter44;
        [DataPoint(2008, 45, eVT.u16, 1)]
        public ushort UCounter45;
        [DataPoint(2008, 46, eVT.u16, 1)]
        public ushort UCounter46;
        [DataPoint(2008, 47, eVT.u16, 1)]
        public ushort UCounter47;
        [DataPoint(2008, 48, eVT.u16, 1)]
        public ushort UCounter48;
        [DataPoint(2008, 49, eVT.u16, 1)]
        public ushort UCounter49;
        [DataPoint(2008, 50, eVT.u16, 1)]
        public ushort UCounter50;
        [DataPoint(2008, 51, eVT.u16, 1)]
        public ushort UCounter51;
        [DataPoint(2008, 52, eVT.u16, 1)]
        public ushort UCounter52;
        [DataPoint(2008, 53, eVT.u16, 1)]
        public ushort UCounter53;
        [DataPoint(2008, 54, eVT.u16, 1)]
        public ushort UCounter54;
        [DataPoint(2008, 55, eVT.u16, 1)]
        public ushort UCounter55;
        [DataPoint(2008, 56, eVT.u16, 1)]
        public ushort UCounter56;
        [DataPoint(2008, 57, eVT.u16, 1)]
        public ushort UCounter57;
        [DataPoint(2008, 58, eVT.u16, 1)]
        public ushort UCounter58;
        [DataPoint(2008, 59, eVT.u16, 1)]
        public ushort UCounter59;
        [DataPoint(2008, 60, eVT.u16, 1)]
        public ushort UCounter60;
        [DataPoint(2008, 61, eVT.u16, 1)]
        public ushort UCounter61;
        [DataPoint(2008, 62, eVT.u16, 1)]
        public ushort UCounter62;
        [DataPoint(2008, 63, eVT.u16, 1)]
        public ushort UCounter63;
        /// <summary>
        /// UCounter64 sits at offset 126 and ends the struct at byte 128; appending another counter
        /// would extend the layout to 130 bytes.
        /// </summary>
        [DataPoint(2008, 64, eVT.u16, 1)]
        public ushort UCounter64;
    }
}
