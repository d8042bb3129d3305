/*
 * Fixes the binary status numbering of release 2.67.0. It repeats the 2.66.0 list through
 * iec104RsrvdBinStatus4 at 76. It then adds iec104CCVOnStatus with an explicit value instead of
 * taking the next position, which leaves a gap in the numbering.
 */
namespace OBDETO.RC5.Enums 
{
	[EnumVersion("", "iec104BinStatusTypes", "2.67.0", "mpm/include/commspnts.h", "2e1837675d613037b0691f35aaf109e53355e79d")]
	public enum iec104BinStatusTypes_v2_67_0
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
        /// Value 72, the same as in 2.66.0. Everything from the start through the reserved members
        /// matches that layout value for value.
        /// </summary>
        iec104SpontaneousBufferFull,
        iec104RsrvdBinStatus1,
        iec104RsrvdBinStatus2,
        iec104RsrvdBinStatus3,
        iec104RsrvdBinStatus4,
        /// <summary>
        /// Explicit value 82 rather than the implicit 77, so the values 77 to 81 have no name in
        /// this enum. Casting one of them yields a value that Enum.IsDefined rejects and that
        /// ToString prints as a plain number.
        /// </summary>
        iec104CCVOnStatus = 82,
        /// <summary>
        /// Continues from the explicit value, so this sentinel is 83. That is not the number of
        /// named members here, which is 78.
        /// </summary>
        iec104BinStatusLast
	}
};
