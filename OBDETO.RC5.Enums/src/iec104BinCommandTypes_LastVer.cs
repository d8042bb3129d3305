

/*
 * Lists the iec104 binary command codes for the most recent layout: 51 codes numbered 0 to 50
 * without gaps, then the iec104BinCommandLast sentinel.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// The attribute names iec104BinCommandTypes_v2_84_1 as the versioned enum this one stands for.
    /// </summary>
    [EnumLastVersion(typeof(iec104BinCommandTypes_v2_84_1))]
    public enum iec104BinCommandTypes_LastVer
    {
        iec104Close                = 0,
        iec104SetDummyOn           = 1,
        iec104SetProtOn            = 2,
        iec104SetARon              = 3,
        iec104SetEFon              = 4,
        iec104SetSEFon             = 5,
        iec104SetHLon              = 6,
        iec104SetABRon             = 7,
        iec104SetGroup1on          = 8,
        iec104SetGroup2on          = 9,
        iec104SetGroup3on          = 10,
        iec104SetGroup4on          = 11,
        iec104EraseProtCounters    = 12,
        iec104EraseEnergyMeters    = 13,
        iec104EraseLogs            = 14,
        iec104EraseTCIcounters     = 15,
        iec104SetOutput1           = 16,
        iec104SetOutput2           = 17,
        iec104SetOutput3           = 18,
        iec104SetOutput4           = 19,
        iec104SetOutput5           = 20,
        iec104SetOutput6           = 21,
        iec104SetOutput7           = 22,
        iec104SetOutput8           = 23,
        iec104SetOutput9           = 24,
        iec104SetOutput10          = 25,
        iec104SetOutput11          = 26,
        iec104SetOutput12          = 27,
        iec104RsrvdBinCommand1     = 28,
        iec104RsrvdBinCommand2     = 29,
        iec104RsrvdBinCommand3     = 30,
        iec104RsrvdBinCommand4     = 31,
        /// <summary>
        /// Here 32, but 67 in iec104BinCommandTypes_v2_67_0, so values above 31 differ between
        /// layouts.
        /// </summary>
        iec104CCVOn                = 32,
        iec104ResetFltFlags        = 33,
        iec104tRstFLVals           = 34,
        iec104SetUVOn              = 35,
        iec104SetOVOn              = 36,
        iec104SetVoltProtOn        = 37,
        iec104SetUFOn              = 38,
        iec104SetOFOn              = 39,
        iec104SetFreqProtOn        = 40,
        iec104SetVUOn              = 41,
        iec104SetCUOn              = 42,
        iec104SetBFOn              = 43,
        iec104SetLSOn              = 44,
        iec104SetNVSOn             = 45,
        iec104SetNAPOn             = 46,
        iec104SetNSOCOn            = 47,
        iec104SetROCOFOn           = 48,
        iec104tRstSCADAFltVals     = 49,
        /// <summary>
        /// The one code not in iec104BinCommandTypes_v2_79_7; it takes 50, which that enum gives to
        /// iec104BinCommandLast, so a raw 50 means different things per version.
        /// </summary>
        iec104SetVVSOn             = 50,
        /// <summary>
        /// Sentinel, not a command: 0 through 50 is 51 values, so it serves as an exclusive upper
        /// bound or count.
        /// </summary>
        iec104BinCommandLast       = 51
    } // public enum iec104BinCommandTypes_LastVer
}
