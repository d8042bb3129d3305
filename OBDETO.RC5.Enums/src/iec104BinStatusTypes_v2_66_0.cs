/*
 * Fixes the binary status numbering of release 2.66.0 by declaration order from 0. Compared with
 * the 2.51.0 enum, it inserts iec104UDsignal13 to iec104UDsignal40 before the IOI members. This
 * pushes each later member up by 28, so a raw status value has to be decoded with the enum of the
 * matching release.
 */
namespace OBDETO.RC5.Enums 
{
	[EnumVersion("", "iec104BinStatusTypes", "2.66.0", "mpm/include/commspnts.h", "9fc4d94a7a2677fdcd8514e624c6562c9db8b6d6")]
	public enum iec104BinStatusTypes_v2_66_0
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
        /// Members up to iec104Group4on keep the values 0 to 19, as in 2.51.0. The UD signals start
        /// at 20.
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
        /// First of the 28 signals absent from 2.51.0. Its value is 32, which was iec104IOI1 in
        /// that enum.
        /// </summary>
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
        /// <summary>
        /// iec104IOI1 is 60 here. A raw value of 60 decoded with the 2.51.0 enum would find no
        /// name, since that enum ends at 49.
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
        /// <summary>
        /// Value 72, with the reserved members at 73 to 76.
        /// </summary>
        iec104SpontaneousBufferFull,
        iec104RsrvdBinStatus1,
        iec104RsrvdBinStatus2,
        iec104RsrvdBinStatus3,
        iec104RsrvdBinStatus4,
        /// <summary>
        /// Sentinel with value 77, the number of status members before it.
        /// </summary>
        iec104BinStatusLast
	}
};
