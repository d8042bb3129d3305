/*
 * Lists the binary status names of the newest status layout, numbered by position from 0 with no
 * explicit values. The EnumLastVersion attribute names iec104BinStatusTypes_v2_84_1 as the
 * versioned type this list is marked as the latest of. Every value here follows from order alone,
 * so an inserted member renumbers everything after it.
 */
namespace OBDETO.RC5.Enums 
{
	[EnumLastVersion(typeof(iec104BinStatusTypes_v2_84_1))]
	public enum iec104BinStatusTypes_LastVer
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
        /// The forty UD signals run from 20 to 59, so iec104IOI1 lands on 60, as in the 2.66.0
        /// layout.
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
        iec104UDsignal13,
        iec104UDsignal14,
        iec104UDsignal15,
        iec104UDsignal16,
        iec104UDsignal17,
        iec104UDsignal18,
        iec104UDsignal19,
        iec104UDsignal20,
        iec104UDsignal21,
        iec104UDsignal22,
        iec104UDsignal23,
        iec104UDsignal24,
        iec104UDsignal25,
        iec104UDsignal26,
        iec104UDsignal27,
        iec104UDsignal28,
        iec104UDsignal29,
        iec104UDsignal30,
        iec104UDsignal31,
        iec104UDsignal32,
        iec104UDsignal33,
        iec104UDsignal34,
        iec104UDsignal35,
        iec104UDsignal36,
        iec104UDsignal37,
        iec104UDsignal38,
        iec104UDsignal39,
        iec104UDsignal40,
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
        /// <summary>
        /// Value 72. The four reserved members after it take 73 to 76.
        /// </summary>
        iec104SpontaneousBufferFull,
        iec104RsrvdBinStatus1,
        iec104RsrvdBinStatus2,
        iec104RsrvdBinStatus3,
        iec104RsrvdBinStatus4,
        /// <summary>
        /// Implicit value 77, which matches the 2.67.2 enum and differs from the 2.67.0 enum, where
        /// this name is pinned at 82.
        /// </summary>
        iec104CCVOnStatus,
        /// <summary>
        /// The three flag members take 78 to 80. The members from iec104UVOn to iec104VVSOn then
        /// run from 81 to 95.
        /// </summary>
        iec104OCFlagOn,
        iec104EFFlagOn,
        iec104SEFFlagOn,
		iec104UVOn,
		iec104OVOn,
		iec104VoltProtOn,
		iec104UFOn,
		iec104OFOn,
		iec104FreqProtOn,
		iec104VUOn,
		iec104CUOn,
		iec104BFOn,
        iec104LSOn,
        iec104NVSOn, 
        iec104NAPOn,
        iec104NSOCOn,
        iec104ROCOFOn,
        iec104VVSOn,
        /// <summary>
        /// Sentinel with value 96, the number of status members before it.
        /// </summary>
        iec104BinStatusLast
	}

};
