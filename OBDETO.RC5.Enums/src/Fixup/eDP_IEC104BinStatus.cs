/*
 * Gives each binary status point a fixed numeric value and tags each one with an EnumItemVersion
 * attribute. Members are not declared in numeric order. UDsignal13 through UDsignal40, tagged
 * "2.66.0", are listed after SpontaneousBufferFull but take 0x20–0x3B, the gap between UDsignal12
 * and IOI1. Because every value is explicit, declaration order affects no number, and
 * Enum.GetValues returns the members ordered by value rather than as written. Used values run from
 * 0x00 to 0x5F, and 0x49–0x4C are unassigned.
 */
namespace OBDETO.RC5.Enums.Fixup
{
	/// <summary>
	/// IEC-104 Digital/Binary Input Address definitions for RC-5. 
	/// </summary>
	public enum eDP_IEC104BinStatus
	{
		/// <summary>
		/// Values 0x00 through 0x13 are contiguous. ProtOn through Group4on sit 8 above their Set…
		/// counterparts in eDP_IEC104BinCommand, e.g. SetProtOn 0x02 against ProtOn 0x0A and
		/// SetGroup4on 0x0B against Group4on 0x13.
		/// </summary>
		[EnumItemVersion("2.51.0")]
        Closed = 0x00,

        [EnumItemVersion("2.51.0")]
        DummyOn = 0x01,

        [EnumItemVersion("2.51.0")]
        RemoteOn = 0x02,

        [EnumItemVersion("2.51.0")]
        Lockout = 0x03,

        [EnumItemVersion("2.51.0")]
        ARinitiated = 0x04,

        [EnumItemVersion("2.51.0")]
        ProtActive = 0x05,

        [EnumItemVersion("2.51.0")]
        RCdoorOpen = 0x06,

        [EnumItemVersion("2.51.0")]
        RCMfault = 0x07,

        [EnumItemVersion("2.51.0")]
        Malfunction = 0x08,

        [EnumItemVersion("2.51.0")]
        Warning = 0x09,

        [EnumItemVersion("2.51.0")]
        ProtOn = 0x0A,

        [EnumItemVersion("2.51.0")]
        ARon = 0x0B,

        [EnumItemVersion("2.51.0")]
        EFon = 0x0C,

        [EnumItemVersion("2.51.0")]
        SEFon = 0x0D,

        [EnumItemVersion("2.51.0")]
        HLon = 0x0E,

        [EnumItemVersion("2.51.0")]
        ABRon = 0x0F,

        [EnumItemVersion("2.51.0")]
        Group1on = 0x10,

        [EnumItemVersion("2.51.0")]
        Group2on = 0x11,

        [EnumItemVersion("2.51.0")]
        Group3on = 0x12,

        [EnumItemVersion("2.51.0")]
        Group4on = 0x13,

        /// <summary>
        /// UDsignal numbering follows value = 0x13 + n across both declared blocks. UDsignal1 is
        /// 0x14, UDsignal12 is 0x1F, UDsignal13 is 0x20 and UDsignal40 is 0x3B.
        /// </summary>
        [EnumItemVersion("2.51.0")]
        UDsignal1 = 0x14,

        [EnumItemVersion("2.51.0")]
        UDsignal2 = 0x15,

        [EnumItemVersion("2.51.0")]
        UDsignal3 = 0x16,

        [EnumItemVersion("2.51.0")]
        UDsignal4 = 0x17,

        [EnumItemVersion("2.51.0")]
        UDsignal5 = 0x18,

        [EnumItemVersion("2.51.0")]
        UDsignal6 = 0x19,

        [EnumItemVersion("2.51.0")]
        UDsignal7 = 0x1A,

        [EnumItemVersion("2.51.0")]
        UDsignal8 = 0x1B,

        [EnumItemVersion("2.51.0")]
        UDsignal9 = 0x1C,

        [EnumItemVersion("2.51.0")]
        UDsignal10 = 0x1D,

        [EnumItemVersion("2.51.0")]
        UDsignal11 = 0x1E,

        [EnumItemVersion("2.51.0")]
        UDsignal12 = 0x1F,

        /// <summary>
        /// IOI entries follow value = 0x3B + n, so IOI1 is 0x3C and IOI12 is 0x47. The range
        /// 0x20–0x3B below them is taken only by entries tagged "2.66.0".
        /// </summary>
        [EnumItemVersion("2.51.0")]
        IOI1 = 0x3C,

        [EnumItemVersion("2.51.0")]
        IOI2 = 0x3D,

        [EnumItemVersion("2.51.0")]
        IOI3 = 0x3E,

        [EnumItemVersion("2.51.0")]
        IOI4 = 0x3F,

        [EnumItemVersion("2.51.0")]
        IOI5 = 0x40,

        [EnumItemVersion("2.51.0")]
        IOI6 = 0x41,

        [EnumItemVersion("2.51.0")]
        IOI7 = 0x42,

        [EnumItemVersion("2.51.0")]
        IOI8 = 0x43,

        [EnumItemVersion("2.51.0")]
        IOI9 = 0x44,

        [EnumItemVersion("2.51.0")]
        IOI10 = 0x45,

        [EnumItemVersion("2.51.0")]
        IOI11 = 0x46,

        [EnumItemVersion("2.51.0")]
        IOI12 = 0x47,

        /// <summary>
        /// SpontaneousBufferFull at 0x48 is the last entry tagged "2.51.0". The next used value is
        /// 0x4D, so 0x49–0x4C are unassigned.
        /// </summary>
        [EnumItemVersion("2.51.0")]
        SpontaneousBufferFull = 0x48,

        /// <summary>
        /// This block sits out of numeric order: its values continue directly from UDsignal12
        /// (0x1F), not from SpontaneousBufferFull (0x48).
        /// </summary>
        [EnumItemVersion("2.66.0")]
        UDsignal13 = 0x20,

        [EnumItemVersion("2.66.0")]
        UDsignal14 = 0x21,

        [EnumItemVersion("2.66.0")]
        UDsignal15 = 0x22,

        [EnumItemVersion("2.66.0")]
        UDsignal16 = 0x23,

        [EnumItemVersion("2.66.0")]
        UDsignal17 = 0x24,

        [EnumItemVersion("2.66.0")]
        UDsignal18 = 0x25,

        [EnumItemVersion("2.66.0")]
        UDsignal19 = 0x26,

        [EnumItemVersion("2.66.0")]
        UDsignal20 = 0x27,

        [EnumItemVersion("2.66.0")]
        UDsignal21 = 0x28,

        [EnumItemVersion("2.66.0")]
        UDsignal22 = 0x29,

        [EnumItemVersion("2.66.0")]
        UDsignal23 = 0x2A,

        [EnumItemVersion("2.66.0")]
        UDsignal24 = 0x2B,

        [EnumItemVersion("2.66.0")]
        UDsignal25 = 0x2C,

        [EnumItemVersion("2.66.0")]
        UDsignal26 = 0x2D,

        [EnumItemVersion("2.66.0")]
        UDsignal27 = 0x2E,

        [EnumItemVersion("2.66.0")]
        UDsignal28 = 0x2F,

        [EnumItemVersion("2.66.0")]
        UDsignal29 = 0x30,

        [EnumItemVersion("2.66.0")]
        UDsignal30 = 0x31,

        [EnumItemVersion("2.66.0")]
        UDsignal31 = 0x32,

        [EnumItemVersion("2.66.0")]
        UDsignal32 = 0x33,

        [EnumItemVersion("2.66.0")]
        UDsignal33 = 0x34,

        [EnumItemVersion("2.66.0")]
        UDsignal34 = 0x35,

        [EnumItemVersion("2.66.0")]
        UDsignal35 = 0x36,

        [EnumItemVersion("2.66.0")]
        UDsignal36 = 0x37,

        [EnumItemVersion("2.66.0")]
        UDsignal37 = 0x38,

        [EnumItemVersion("2.66.0")]
        UDsignal38 = 0x39,

        [EnumItemVersion("2.66.0")]
        UDsignal39 = 0x3A,

        [EnumItemVersion("2.66.0")]
        UDsignal40 = 0x3B,

        /// <summary>
        /// This entry pairs by name with CCVOn (0x20) in eDP_IEC104BinCommand but is numbered 0x4D.
        /// From here the values run without a gap to 0x5F.
        /// </summary>
        [EnumItemVersion("2.67.2")]
        CCVOnStatus = 0x4D,

        /// <summary>
        /// OCFlagOn, EFFlagOn and SEFFlagOn (0x4E–0x50) have no Set… counterpart. The command
        /// entries tagged "2.75.0" are ResetFltFlags and tRstFLVals.
        /// </summary>
        [EnumItemVersion("2.75.0")]
        OCFlagOn = 0x4E,

        [EnumItemVersion("2.75.0")]
        EFFlagOn = 0x4F,

        [EnumItemVersion("2.75.0")]
        SEFFlagOn = 0x50,

        /// <summary>
        /// UVOn through ROCOFOn each equal the matching command value plus 0x2E, e.g. UVOn 0x51
        /// from SetUVOn 0x23 and ROCOFOn 0x5E from SetROCOFOn 0x30.
        /// </summary>
        [EnumItemVersion("2.76.7")]
        UVOn = 0x51,

        [EnumItemVersion("2.76.7")]
        OVOn = 0x52,

        [EnumItemVersion("2.76.7")]
        VoltProtOn = 0x53,

        [EnumItemVersion("2.76.7")]
        UFOn = 0x54,

        [EnumItemVersion("2.76.7")]
        OFOn = 0x55,

        [EnumItemVersion("2.76.7")]
        FreqProtOn = 0x56,

        [EnumItemVersion("2.76.7")]
        VUOn = 0x57,

        [EnumItemVersion("2.76.7")]
        CUOn = 0x58,

        [EnumItemVersion("2.76.7")]
        BFOn = 0x59,

        [EnumItemVersion("2.76.7")]
        LSOn = 0x5A,

        [EnumItemVersion("2.76.7")]
        NVSOn = 0x5B,

        [EnumItemVersion("2.76.7")]
        NAPOn = 0x5C,

        /// <summary>
        /// This entry carries two version strings, matching SetNSOCOn in eDP_IEC104BinCommand.
        /// </summary>
        [EnumItemVersion("2.76.40", "2.76.44")]
        NSOCOn = 0x5D,

        [EnumItemVersion("2.77.3")]
        ROCOFOn = 0x5E,

        /// <summary>
        /// VVSOn at 0x5F directly follows ROCOFOn. SetVVSOn is two past SetROCOFOn because
        /// RstSCADAFltVals takes 0x31 in the command enum.
        /// </summary>
        [EnumItemVersion("2.83.1")]
        VVSOn = 0x5F
	}
}
