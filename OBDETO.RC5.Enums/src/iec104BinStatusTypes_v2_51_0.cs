/*
 * Fixes the binary status numbering of release 2.51.0 by declaration order from 0. It has only
 * twelve UD signals, so every member from iec104IOI1 onward sits 28 lower than in the 2.66.0 and
 * later layouts.
 */
namespace OBDETO.RC5.Enums 
{
	[EnumVersion("", "iec104BinStatusTypes", "2.51.0", "mpm/include/commspnts.h", "RC02E_Release_2.51E")]
	public enum iec104BinStatusTypes_v2_51_0
	{
		iec104Closed,
        iec104DummyOn,
        iec104RemoteOn,
        iec104Lockout,
        iec104ARinitiated,
        iec104ProtActive,
        iec104RCdoorOpen,
        iec104RCMfault,
        iec104Malfunction,
        iec104Warning,
        iec104ProtOn,
        iec104ARon,
        iec104EFon,
        iec104SEFon,
        iec104HLon,
        iec104ABRon,
        iec104Group1on,
        iec104Group2on,
        iec104Group3on,
        iec104Group4on,
        /// <summary>
        /// The UD signals take the values 20 to 31.
        /// </summary>
        iec104UDsignal1,
        iec104UDsignal2,
        iec104UDsignal3,
        iec104UDsignal4,
        iec104UDsignal5,
        iec104UDsignal6,
        iec104UDsignal7,
        iec104UDsignal8,
        iec104UDsignal9,
        iec104UDsignal10,
        iec104UDsignal11,
        iec104UDsignal12,
        /// <summary>
        /// The IOI members take 32 to 43. They are followed by iec104SpontaneousBufferFull at 44
        /// and the reserved members at 45 to 48.
        /// </summary>
        iec104IOI1,
        iec104IOI2,
        iec104IOI3,
        iec104IOI4,
        iec104IOI5,
        iec104IOI6,
        iec104IOI7,
        iec104IOI8,
        iec104IOI9,
        iec104IOI10,
        iec104IOI11,
        iec104IOI12,
        iec104SpontaneousBufferFull,
        iec104RsrvdBinStatus1,
        iec104RsrvdBinStatus2,
        iec104RsrvdBinStatus3,
        iec104RsrvdBinStatus4,
        /// <summary>
        /// Sentinel with value 49, the number of status members before it.
        /// </summary>
        iec104BinStatusLast
	}
};
