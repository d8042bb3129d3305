

/*
 * Records the iec104 binary command codes of firmware 2.51.0, the lowest version among these
 * enums: 32 contiguous codes, 0 through 31, followed by the iec104BinCommandLast sentinel.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// Unlike the 2.67.x and 2.75.0 layouts, whose release tags are commit hashes, this release tag
    /// names a release.
    /// </summary>
    [EnumVersion("",
        enumName: "iec104BinCommandTypes",
        version: "2.51.0",
        releaseTag: "RC02E_Release_2.51E",
        filePath: "mpm/include/commspnts.h"
    )]
    public enum iec104BinCommandTypes_v2_51_0
    {
        iec104Close              = 0,
        iec104SetDummyOn         = 1,
        iec104SetProtOn          = 2,
        iec104SetARon            = 3,
        iec104SetEFon            = 4,
        iec104SetSEFon           = 5,
        iec104SetHLon            = 6,
        iec104SetABRon           = 7,
        iec104SetGroup1on        = 8,
        iec104SetGroup2on        = 9,
        iec104SetGroup3on        = 10,
        iec104SetGroup4on        = 11,
        iec104EraseProtCounters  = 12,
        iec104EraseEnergyMeters  = 13,
        iec104EraseLogs          = 14,
        iec104EraseTCIcounters   = 15,
        iec104SetOutput1         = 16,
        iec104SetOutput2         = 17,
        iec104SetOutput3         = 18,
        iec104SetOutput4         = 19,
        iec104SetOutput5         = 20,
        iec104SetOutput6         = 21,
        iec104SetOutput7         = 22,
        iec104SetOutput8         = 23,
        iec104SetOutput9         = 24,
        iec104SetOutput10        = 25,
        iec104SetOutput11        = 26,
        iec104SetOutput12        = 27,
        /// <summary>
        /// Codes 28 to 31 are reserved slots with no action named, yet the sentinel still counts
        /// them.
        /// </summary>
        iec104RsrvdBinCommand1   = 28,
        iec104RsrvdBinCommand2   = 29,
        iec104RsrvdBinCommand3   = 30,
        iec104RsrvdBinCommand4   = 31,
        /// <summary>
        /// Sentinel equal to the count of codes; in 2.67.2 and later the value 32 is iec104CCVOn,
        /// so a raw 32 must be read with its firmware version.
        /// </summary>
        iec104BinCommandLast     = 32
    } // public enum iec104BinCommandTypes_v2_51_0
}
