/*
 * Gives each binary command a fixed numeric value and tags each one with an EnumItemVersion
 * attribute holding one or two version strings. Every value is written out, so reordering or
 * inserting members changes no existing number. The used values run from 0x00 to 0x32, and
 * 0x1C–0x1F are unassigned.
 */
namespace OBDETO.RC5.Enums.Fixup
{
	/// <summary>
	/// IEC-104 Digital/Binary Output Address definitions for RC-5. 
	/// </summary>
	public enum eDP_IEC104BinCommand
	{
        /// <summary>
        /// The entries from 0x00 through 0x1B form one contiguous run, all tagged "2.51.0". Close
        /// and SetDummyOn share their values 0x00 and 0x01 with Closed and DummyOn in
        /// eDP_IEC104BinStatus.
        /// </summary>
        [EnumItemVersion("2.51.0")]
        Close = 0x00,

        [EnumItemVersion("2.51.0")]
        SetDummyOn = 0x01,

        [EnumItemVersion("2.51.0")]
        SetProtOn = 0x02,

        [EnumItemVersion("2.51.0")]
        SetARon = 0x03,

        [EnumItemVersion("2.51.0")]
        SetEFon = 0x04,

        [EnumItemVersion("2.51.0")]
        SetSEFon = 0x05,

        [EnumItemVersion("2.51.0")]
        SetHLon = 0x06,

        [EnumItemVersion("2.51.0")]
        SetABRon = 0x07,

        [EnumItemVersion("2.51.0")]
        SetGroup1on = 0x08,

        [EnumItemVersion("2.51.0")]
        SetGroup2on = 0x09,

        [EnumItemVersion("2.51.0")]
        SetGroup3on = 0x0A,

        [EnumItemVersion("2.51.0")]
        SetGroup4on = 0x0B,

        [EnumItemVersion("2.51.0")]
        EraseProtCounters = 0x0C,

        [EnumItemVersion("2.51.0")]
        EraseEnergyMeters = 0x0D,

        [EnumItemVersion("2.51.0")]
        EraseLogs = 0x0E,

        [EnumItemVersion("2.51.0")]
        EraseTCIcounters = 0x0F,

        /// <summary>
        /// SetOutput entries follow value = 0x0F + n, so SetOutput1 is 0x10 and SetOutput12 is
        /// 0x1B.
        /// </summary>
        [EnumItemVersion("2.51.0")]
        SetOutput1 = 0x10,

        [EnumItemVersion("2.51.0")]
        SetOutput2 = 0x11,

        [EnumItemVersion("2.51.0")]
        SetOutput3 = 0x12,

        [EnumItemVersion("2.51.0")]
        SetOutput4 = 0x13,

        [EnumItemVersion("2.51.0")]
        SetOutput5 = 0x14,

        [EnumItemVersion("2.51.0")]
        SetOutput6 = 0x15,

        [EnumItemVersion("2.51.0")]
        SetOutput7 = 0x16,

        [EnumItemVersion("2.51.0")]
        SetOutput8 = 0x17,

        [EnumItemVersion("2.51.0")]
        SetOutput9 = 0x18,

        [EnumItemVersion("2.51.0")]
        SetOutput10 = 0x19,

        [EnumItemVersion("2.51.0")]
        SetOutput11 = 0x1A,

        [EnumItemVersion("2.51.0")]
        SetOutput12 = 0x1B,

        /// <summary>
        /// Numbering resumes at 0x20 rather than 0x1C, which leaves four unused values between
        /// SetOutput12 and CCVOn.
        /// </summary>
        [EnumItemVersion("2.67.2")]
        CCVOn = 0x20,

        [EnumItemVersion("2.75.0")]
        ResetFltFlags = 0x21,

        [EnumItemVersion("2.75.0")]
        tRstFLVals = 0x22,

        /// <summary>
        /// From SetUVOn through SetROCOFOn, each value is 0x2E below the same-named status entry,
        /// e.g. SetUVOn 0x23 against UVOn 0x51, so within this range a command value never equals
        /// its status value.
        /// </summary>
        [EnumItemVersion("2.76.7")]
        SetUVOn = 0x23,

        [EnumItemVersion("2.76.7")]
        SetOVOn = 0x24,

        [EnumItemVersion("2.76.7")]
        SetVoltProtOn = 0x25,

        [EnumItemVersion("2.76.7")]
        SetUFOn = 0x26,

        [EnumItemVersion("2.76.7")]
        SetOFOn = 0x27,

        [EnumItemVersion("2.76.7")]
        SetFreqProtOn = 0x28,

        [EnumItemVersion("2.76.7")]
        SetVUOn = 0x29,

        [EnumItemVersion("2.76.7")]
        SetCUOn = 0x2A,

        [EnumItemVersion("2.76.7")]
        SetBFOn = 0x2B,

        [EnumItemVersion("2.76.7")]
        SetLSOn = 0x2C,

        [EnumItemVersion("2.76.7")]
        SetNVSOn = 0x2D,

        [EnumItemVersion("2.76.7")]
        SetNAPOn = 0x2E,

        /// <summary>
        /// This entry carries two version strings instead of one, as does NSOCOn in
        /// eDP_IEC104BinStatus.
        /// </summary>
        [EnumItemVersion("2.76.40", "2.76.44")]
        SetNSOCOn = 0x2F,

        [EnumItemVersion("2.77.3")]
        SetROCOFOn = 0x30,
        
        /// <summary>
        /// RstSCADAFltVals has no same-named status entry, and it takes 0x31. That puts SetVVSOn at
        /// 0x32, which is 0x2D below VVSOn at 0x5F rather than the 0x2E offset above.
        /// </summary>
        [EnumItemVersion("2.79.7")]
        RstSCADAFltVals = 0x31,

        [EnumItemVersion("2.83.1")]
        SetVVSOn = 0x32
	}
}
