
namespace OBDETO.RC5.Enums
{
	/// <summary>
	/// The numeric value of each member is the point number carried on the link, so a member's
	/// value must match the firmware release named in this attribute. Renumbering or reordering a
	/// member makes the monitoring side decode the wrong flag. The attribute's version and source
	/// strings say which firmware header this layout came from.
	/// </summary>
	[EnumVersion("", "iec104BinStatusTypes", "2.77.3", "mpm/include/commspnts.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
	public enum iec104BinStatusTypes_v2_77_3
	{// Binary Status Points
		/// <summary>
		/// Members are numbered implicitly from here, each one above the last, so iec104DummyOn is
		/// 1 and iec104Group2on is 17. Inserting a member anywhere above iec104Group3on shifts
		/// every implicit value after it.
		/// </summary>
		iec104Closed = 0, // ON if circuit is closed
		iec104DummyOn, // always OFF in RC03A and onwards
		iec104RemoteOn, // Status of Remote/Local selector switch
		iec104Lockout, // ON if Map 1 on
		iec104ARinitiated, // ON If any active reclose protection grouping (AR bit from either group)
		iec104ProtActive, // ON if any protection is pending
		iec104RCdoorOpen, // Equivalent of status of DL:345 link to the RCnnn control module
		iec104RCMfault, // Equivalent of status of DL:348link to the RCnnn control module
		iec104Malfunction, // Equivalent of status of DL:127 link to the RCnnn control module
		iec104Warning, // Equivalent of status of DL:361 link to the RCnnn control module
		iec104ProtOn, // ON if any protection is switched ON in either Group 1 or 2 (P0015)
		iec104ARon, // ON if any protection grouping has AR switched On (P0016 or P0019)
		iec104EFon, // Earth fault either group
		iec104SEFon, // Sensitive Earth Fault either group
		iec104HLon, // HL switched On either group
		iec104ABRon, // ABR switched On either group
		iec104Group1on, // Group 1 selected
		iec104Group2on, // Group 2 selected
		/// <summary>
		/// The explicit value agrees with the implicit sequence (iec104Group2on is 17). It pins the
		/// numbering, so a change above shows up as a mismatch rather than a silent shift.
		/// </summary>
		iec104Group3on = 18,
		iec104Group4on = 19,
		/// <summary>
		/// This value is implicit and takes 20 only because iec104Group4on is 19. The trailing
		/// comment does not enforce it.
		/// </summary>
		iec104UDsignal1, //20 User defined signal 1
		iec104UDsignal2 = 21,
		iec104UDsignal3 = 22,
		iec104UDsignal4 = 23,
		iec104UDsignal5 = 24,
		iec104UDsignal6 = 25,
		iec104UDsignal7 = 26,
		iec104UDsignal8 = 27,
		iec104UDsignal9 = 28,
		iec104UDsignal10 = 29,
		iec104UDsignal11 = 30,
		iec104UDsignal12 = 31,
		iec104UDsignal13 = 32,
		iec104UDsignal14 = 33,
		iec104UDsignal15 = 34,
		iec104UDsignal16 = 35,
		iec104UDsignal17 = 36,
		iec104UDsignal18 = 37,
		iec104UDsignal19 = 38,
		iec104UDsignal20 = 39,
		iec104UDsignal21 = 40,
		iec104UDsignal22 = 41,
		iec104UDsignal23 = 42,
		iec104UDsignal24 = 43,
		iec104UDsignal25 = 44,
		iec104UDsignal26 = 45,
		iec104UDsignal27 = 46,
		iec104UDsignal28 = 47,
		iec104UDsignal29 = 48,
		iec104UDsignal30 = 49,
		iec104UDsignal31 = 50,
		iec104UDsignal32 = 51,
		iec104UDsignal33 = 52,
		iec104UDsignal34 = 53,
		iec104UDsignal35 = 54,
		iec104UDsignal36 = 55,
		iec104UDsignal37 = 56,
		iec104UDsignal38 = 57,
		iec104UDsignal39 = 58,
		iec104UDsignal40 = 59,
		iec104IOI1 = 60,
		iec104IOI2 = 61,
		iec104IOI3 = 62,
		iec104IOI4 = 63,
		iec104IOI5 = 64,
		iec104IOI6 = 65,
		iec104IOI7 = 66,
		iec104IOI8 = 67,
		iec104IOI9 = 68,
		iec104IOI10 = 69,
		iec104IOI11 = 70,
		iec104IOI12 = 71,
		iec104SpontaneousBufferFull = 72, // Equivalent of :126 sent up the link
		/// <summary>
		/// The reserved points hold 73 to 76 so that the flags after them keep fixed numbers.
		/// Reusing one changes what those point numbers mean for this release.
		/// </summary>
		iec104RsrvdBinStatus1 = 73,
		iec104RsrvdBinStatus2 = 74,
		iec104RsrvdBinStatus3 = 75,
		iec104RsrvdBinStatus4 = 76,
		iec104CCVOnStatus = 77, // = 1 Cold load flag (autoReclose enabled but not yet ready to perform second reclose)
		// protection on status flags      
		iec104OCFlagOn = 78,
		iec104EFFlagOn = 79,
		iec104SEFFlagOn = 80,
		iec104UVOn = 81,
		iec104OVOn = 82,
		iec104VoltProtOn = 83,
		iec104UFOn = 84,
		iec104OFOn = 85,
		iec104FreqProtOn = 86,
		iec104VUOn = 87,
		iec104CUOn = 88,
		iec104BFOn = 89,
		iec104LSOn = 90,
		iec104NVSOn = 91,
		iec104NAPOn = 92,
		iec104NSOCOn = 93,
		iec104ROCOFOn = 94,
		/// <summary>
		/// The value is implicit and equals one past the highest point, here 95. That makes it the
		/// count of points in this release, not a point itself. It must stay the last member.
		/// </summary>
		iec104BinStatusLast // 3 spare bits - Am I really going to need this so soon???
	};

	/// <summary>
	/// This release adds one flag at 95 and is otherwise numbered the same as the 2.77.3 layout.
	/// </summary>
	[EnumVersion("", "iec104BinStatusTypes", "2.79.7", "mpm/include/commspnts.h", "TELCOMMS (2.79.007)-(30.01.2023)")]
	public enum iec104BinStatusTypes_v2_79_7
	{// Binary Status Points
		iec104Closed = 0, // ON if circuit is closed
		iec104DummyOn, // always OFF in RC03A and onwards
		iec104RemoteOn, // Status of Remote/Local selector switch
		iec104Lockout, // ON if Map 1 on
		iec104ARinitiated, // ON If any active reclose protection grouping (AR bit from either group)
		iec104ProtActive, // ON if any protection is pending
		iec104RCdoorOpen, // Equivalent of status of DL:345 link to the RCnnn control module
		iec104RCMfault, // Equivalent of status of DL:348link to the RCnnn control module
		iec104Malfunction, // Equivalent of status of DL:127 link to the RCnnn control module
		iec104Warning, // Equivalent of status of DL:361 link to the RCnnn control module
		iec104ProtOn, // ON if any protection is switched ON in either Group 1 or 2 (P0015)
		iec104ARon, // ON if any protection grouping has AR switched On (P0016 or P0019)
		iec104EFon, // Earth fault either group
		iec104SEFon, // Sensitive Earth Fault either group
		iec104HLon, // HL switched On either group
		iec104ABRon, // ABR switched On either group
		iec104Group1on, // Group 1 selected
		iec104Group2on, // Group 2 selected
		iec104Group3on = 18,
		iec104Group4on = 19,
		iec104UDsignal1, //20 User defined signal 1
		iec104UDsignal2 = 21,
		iec104UDsignal3 = 22,
		iec104UDsignal4 = 23,
		iec104UDsignal5 = 24,
		iec104UDsignal6 = 25,
		iec104UDsignal7 = 26,
		iec104UDsignal8 = 27,
		iec104UDsignal9 = 28,
		iec104UDsignal10 = 29,
		iec104UDsignal11 = 30,
		iec104UDsignal12 = 31,
		iec104UDsignal13 = 32,
		iec104UDsignal14 = 33,
		iec104UDsignal15 = 34,
		iec104UDsignal16 = 35,
		iec104UDsignal17 = 36,
		iec104UDsignal18 = 37,
		iec104UDsignal19 = 38,
		iec104UDsignal20 = 39,
		iec104UDsignal21 = 40,
		iec104UDsignal22 = 41,
		iec104UDsignal23 = 42,
		iec104UDsignal24 = 43,
		iec104UDsignal25 = 44,
		iec104UDsignal26 = 45,
		iec104UDsignal27 = 46,
		iec104UDsignal28 = 47,
		iec104UDsignal29 = 48,
		iec104UDsignal30 = 49,
		iec104UDsignal31 = 50,
		iec104UDsignal32 = 51,
		iec104UDsignal33 = 52,
		iec104UDsignal34 = 53,
		iec104UDsignal35 = 54,
		iec104UDsignal36 = 55,
		iec104UDsignal37 = 56,
		iec104UDsignal38 = 57,
		iec104UDsignal39 = 58,
		iec104UDsignal40 = 59,
		iec104IOI1 = 60,
		iec104IOI2 = 61,
		iec104IOI3 = 62,
		iec104IOI4 = 63,
		iec104IOI5 = 64,
		iec104IOI6 = 65,
		iec104IOI7 = 66,
		iec104IOI8 = 67,
		iec104IOI9 = 68,
		iec104IOI10 = 69,
		iec104IOI11 = 70,
		iec104IOI12 = 71,
		iec104SpontaneousBufferFull = 72, // Equivalent of :126 sent up the link
		iec104RsrvdBinStatus1 = 73,
		iec104RsrvdBinStatus2 = 74,
		iec104RsrvdBinStatus3 = 75,
		iec104RsrvdBinStatus4 = 76,
		iec104CCVOnStatus = 77, // = 1 Cold load flag (autoReclose enabled but not yet ready to perform second reclose)
		// protection on status flags      
		iec104OCFlagOn = 78,
		iec104EFFlagOn = 79,
		iec104SEFFlagOn = 80,
		iec104UVOn = 81,
		iec104OVOn = 82,
		iec104VoltProtOn = 83,
		iec104UFOn = 84,
		iec104OFOn = 85,
		iec104FreqProtOn = 86,
		iec104VUOn = 87,
		iec104CUOn = 88,
		iec104BFOn = 89,
		iec104LSOn = 90,
		iec104NVSOn = 91,
		iec104NAPOn = 92,
		iec104NSOCOn = 93,
		iec104ROCOFOn = 94,
		/// <summary>
		/// Point 95 means this flag only in this release. In the layout that follows, 95 is
		/// iec104VVSOn, so a decoder must pick the enum by release before reading 95.
		/// </summary>
		iec104OSMStatus = 95,		// TELCOMMS (2.75.3)-(14.12.2020 = 1 Overspeed (OS) group active (either AR or NOS).
		/// <summary>
		/// Because of the added point at 95, this implicit value is 96.
		/// </summary>
		iec104BinStatusLast // 3 spare bits - Am I really going to need this so soon???
	};

	/// <summary>
	/// Its points 0 to 94 match the earlier layouts. Only point 95 differs.
	/// </summary>
	[EnumVersion("", "iec104BinStatusTypes", "2.83.1", "mpm/include/commspnts.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
	public enum iec104BinStatusTypes_v2_84_1
	{// Binary Status Points
		iec104Closed = 0, // ON if circuit is closed
		iec104DummyOn, // always OFF in RC03A and onwards
		iec104RemoteOn, // Status of Remote/Local selector switch
		iec104Lockout, // ON if Map 1 on
		iec104ARinitiated, // ON If any active reclose protection grouping (AR bit from either group)
		iec104ProtActive, // ON if any protection is pending
		iec104RCdoorOpen, // Equivalent of status of DL:345 link to the RCnnn control module
		iec104RCMfault, // Equivalent of status of DL:348link to the RCnnn control module
		iec104Malfunction, // Equivalent of status of DL:127 link to the RCnnn control module
		iec104Warning, // Equivalent of status of DL:361 link to the RCnnn control module
		iec104ProtOn, // ON if any protection is switched ON in either Group 1 or 2 (P0015)
		iec104ARon, // ON if any protection grouping has AR switched On (P0016 or P0019)
		iec104EFon, // Earth fault either group
		iec104SEFon, // Sensitive Earth Fault either group
		iec104HLon, // HL switched On either group
		iec104ABRon, // ABR switched On either group
		iec104Group1on, // Group 1 selected
		iec104Group2on, // Group 2 selected
		iec104Group3on = 18,
		iec104Group4on = 19,
		iec104UDsignal1, //20 User defined signal 1
		iec104UDsignal2 = 21,
		iec104UDsignal3 = 22,
		iec104UDsignal4 = 23,
		iec104UDsignal5 = 24,
		iec104UDsignal6 = 25,
		iec104UDsignal7 = 26,
		iec104UDsignal8 = 27,
		iec104UDsignal9 = 28,
		iec104UDsignal10 = 29,
		iec104UDsignal11 = 30,
		iec104UDsignal12 = 31,
		iec104UDsignal13 = 32,
		iec104UDsignal14 = 33,
		iec104UDsignal15 = 34,
		iec104UDsignal16 = 35,
		iec104UDsignal17 = 36,
		iec104UDsignal18 = 37,
		iec104UDsignal19 = 38,
		iec104UDsignal20 = 39,
		iec104UDsignal21 = 40,
		iec104UDsignal22 = 41,
		iec104UDsignal23 = 42,
		iec104UDsignal24 = 43,
		iec104UDsignal25 = 44,
		iec104UDsignal26 = 45,
		iec104UDsignal27 = 46,
		iec104UDsignal28 = 47,
		iec104UDsignal29 = 48,
		iec104UDsignal30 = 49,
		iec104UDsignal31 = 50,
		iec104UDsignal32 = 51,
		iec104UDsignal33 = 52,
		iec104UDsignal34 = 53,
		iec104UDsignal35 = 54,
		iec104UDsignal36 = 55,
		iec104UDsignal37 = 56,
		iec104UDsignal38 = 57,
		iec104UDsignal39 = 58,
		iec104UDsignal40 = 59,
		iec104IOI1 = 60,
		iec104IOI2 = 61,
		iec104IOI3 = 62,
		iec104IOI4 = 63,
		iec104IOI5 = 64,
		iec104IOI6 = 65,
		iec104IOI7 = 66,
		iec104IOI8 = 67,
		iec104IOI9 = 68,
		iec104IOI10 = 69,
		iec104IOI11 = 70,
		iec104IOI12 = 71,
		iec104SpontaneousBufferFull = 72, // Equivalent of :126 sent up the link
		iec104RsrvdBinStatus1 = 73,
		iec104RsrvdBinStatus2 = 74,
		iec104RsrvdBinStatus3 = 75,
		iec104RsrvdBinStatus4 = 76,
		iec104CCVOnStatus = 77, // = 1 Cold load flag (autoReclose enabled but not yet ready to perform second reclose)
		// protection on status flags      
		iec104OCFlagOn = 78,
		iec104EFFlagOn = 79,
		iec104SEFFlagOn = 80,
		iec104UVOn = 81,
		iec104OVOn = 82,
		iec104VoltProtOn = 83,
		iec104UFOn = 84,
		iec104OFOn = 85,
		iec104FreqProtOn = 86,
		iec104VUOn = 87,
		iec104CUOn = 88,
		iec104BFOn = 89,
		iec104LSOn = 90,
		iec104NVSOn = 91,
		iec104NAPOn = 92,
		iec104NSOCOn = 93,
		iec104ROCOFOn = 94,
		/// <summary>
		/// The same number 95 is iec104OSMStatus in the 2.79.7 layout. The point number alone does
		/// not say which flag was sent.
		/// </summary>
		iec104VVSOn = 95,		// TELCOMMS (2.81.26)-(13.06.2023 = Voltage Vector Shift FLAG ON. Could be multi-group at some point.
		/// <summary>
		/// This implicit value is 96, one past iec104VVSOn.
		/// </summary>
		iec104BinStatusLast // 3 spare bits - Am I really going to need this so soon???
	};

	/// <summary>
	/// This is the current counter layout, and the attribute ties it to
	/// iec104IntegTotalTypes_v2_84_1. The two must keep the same members and values, or data
	/// decoded through this enum will not match that release.
	/// </summary>
	[EnumLastVersion(typeof(iec104IntegTotalTypes_v2_84_1))]
	public enum iec104IntegTotalTypes_LastVer
	{
		// Integrator and total counters
		iec104Wa = 0,
		iec104Wb = 1,
		iec104Wc = 2,
		iec104W3ph = 3,
		iec104Ea = 4,
		iec104Eb = 5,
		iec104Ec = 6,
		iec104E3ph = 7,
		iec104BFtrips = 8,
		iec104OCtrips = 9,
		iec104EFtrips = 10,
		iec104SEFtrips = 11,
		iec104VUtrips = 12,
		iec104UVtrips = 13,
		iec104OVtrips = 14,
		iec104CUtrips = 15,
		iec104UFtrips = 16,
		iec104LStrips = 17,
		iec104AROCreclosures = 18,
		iec104ARSEFreclosures = 19,
		iec104ARUVreclosures = 20,
		iec104AROVreclosures = 21,
		iec104ARUFreclosures = 22,
		iec104ABRreclosures = 23,
		iec104TotalCO = 24,
		iec104MechanicalWear = 25,
		iec104ContactWear = 26,
		iec104LoadProfileFilling = 27,
		iec104EventLogFilling = 28,
		iec104FaultProfFilling = 29,
		iec104MalfLogFilling = 30,
		iec104ChangeMessagesFilling = 31,
		iec104CommsLogFilling = 32,
		iec104TransmittedFrames = 33,
		iec104ReceivedFrames = 34,
		iec104CRCerrors = 35,
		iec104Timeouts = 36,
		iec104UnsolicitedResponses = 37,
		/// <summary>
		/// The comment gives the buffer count as 0 to 256, so this counter can exceed one byte.
		/// </summary>
		iec104SpontaneousBufferFilling = 38,  // count (0 > 256) in the eventBuffer not yet sent on the link
		iec104RsrvdIntegTotal1 = 39,
		iec104RsrvdIntegTotal2 = 40,
		iec104RsrvdIntegTotal3 = 41,
		iec104RsrvdIntegTotal4 = 42,
		/// <summary>
		/// Counters from 43 onward exist only in the later layouts. In the 2.51.0, 2.65.1 and
		/// similar layouts, 43 is the end marker and not a counter.
		/// </summary>
		iec104NVSTrips = 43,
		iec104NAPTrips = 44,
		iec104ARNAPReclosures = 45,
		iec104OCSECTrips = 46,
		iec104EFSECTrips = 47,
		iec104SEFSECTrips = 48,
		iec104ARSECReclosures = 49,
		// 50-52 from TELCOMMS (2.75.25)-(10.02.2021)
		iec104OCIDFltDetect = 50,
		iec104EFIDFltDetect = 51,
		iec104SEFIDFltDetect = 52,
		/// <summary>
		/// Points 53 to 56 here match the 2.76.69 layout. In the 2.76.40 layout, 53 is
		/// iec104NSOCTrips, which here has moved to 57.
		/// </summary>
		iec104SagCountABC = 53,
		iec104SagCountRST = 54,
		iec104SwellCountABC = 55,
		iec104SwellCountRST = 56,
		iec104NSOCTrips = 57,
		iec104ROCOFTrips = 58,
		// 59-60 from TELCOMMS (2.83.002)-(05.12.2023)
		iec104VVSTrips = 59,
		/// <summary>
		/// This implicit value is 60, one past iec104VVSTrips, and equals the number of counters
		/// defined.
		/// </summary>
		iec104IntegTotalLast // 2 spare counts - Am I really going to need this so soon???
	};

	/// <summary>
	/// This is the oldest counter layout. Points 0 to 42 here are numbered the same as in the
	/// 2.65.1 layout, while the 2.57.4 and 2.64.4 layouts shift part of this range.
	/// </summary>
	[EnumVersion("", "iec104IntegTotalTypes", "2.51.0", "mpm/include/commspnts.h", "RC02E_Release_2.51E")]
	public enum iec104IntegTotalTypes_v2_51_0
	{
		// Integrator and total counters
		iec104Wa = 0,
		iec104Wb = 1,
		iec104Wc = 2,
		iec104W3ph = 3,
		iec104Ea = 4,
		iec104Eb = 5,
		iec104Ec = 6,
		iec104E3ph = 7,
		iec104BFtrips = 8,
		iec104OCtrips = 9,
		iec104EFtrips = 10,
		iec104SEFtrips = 11,
		iec104VUtrips = 12,
		iec104UVtrips = 13,
		iec104OVtrips = 14,
		iec104CUtrips = 15,
		iec104UFtrips = 16,
		iec104LStrips = 17,
		iec104AROCreclosures = 18,
		iec104ARSEFreclosures = 19,
		iec104ARUVreclosures = 20,
		iec104AROVreclosures = 21,
		iec104ARUFreclosures = 22,
		iec104ABRreclosures = 23,
		iec104TotalCO = 24,
		iec104MechanicalWear = 25,
		iec104ContactWear = 26,
		iec104LoadProfileFilling = 27,
		iec104EventLogFilling = 28,
		iec104FaultProfFilling = 29,
		iec104MalfLogFilling = 30,
		iec104ChangeMessagesFilling = 31,
		iec104CommsLogFilling = 32,
		iec104TransmittedFrames = 33,
		iec104ReceivedFrames = 34,
		iec104CRCerrors = 35,
		iec104Timeouts = 36,
		iec104UnsolicitedResponses = 37,
		iec104SpontaneousBufferFilling = 38,  // count (0 > 256) in the eventBuffer not yet sent on the link
		iec104RsrvdIntegTotal1 = 39,
		iec104RsrvdIntegTotal2 = 40,
		iec104RsrvdIntegTotal3 = 41,
		iec104RsrvdIntegTotal4 = 42,
		/// <summary>
		/// This implicit value is 43, the counter count for this release.
		/// </summary>
		iec104IntegTotalLast // 2 spare counts - Am I really going to need this so soon???
	};

	/// <summary>
	/// This layout inserts iec104OFtrips at 17 and iec104AROFreclosures at 24. Every counter after
	/// each insert moves up, so iec104LStrips is 18 here but 17 in the 2.51.0 layout.
	/// </summary>
	[EnumVersion("", "iec104IntegTotalTypes", "2.57.4", "mpm/include/commspnts.h", "3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
	public enum iec104IntegTotalTypes_v2_57_4
	{
		// Integrator and total counters
		iec104Wa = 0,
		iec104Wb = 1,
		iec104Wc = 2,
		iec104W3ph = 3,
		iec104Ea = 4,
		iec104Eb = 5,
		iec104Ec = 6,
		iec104E3ph = 7,
		iec104BFtrips = 8,
		iec104OCtrips = 9,
		iec104EFtrips = 10,
		iec104SEFtrips = 11,
		iec104VUtrips = 12,
		iec104UVtrips = 13,
		iec104OVtrips = 14,
		iec104CUtrips = 15,
		iec104UFtrips = 16,
		/// <summary>
		/// The counter inserted here pushes iec104LStrips and all later counters up by one.
		/// </summary>
		iec104OFtrips = 17,
		iec104LStrips = 18,
		iec104AROCreclosures = 19,
		iec104ARSEFreclosures = 20,
		iec104ARUVreclosures = 21,
		iec104AROVreclosures = 22,
		iec104ARUFreclosures = 23,
		/// <summary>
		/// The second inserted counter adds another shift, so from here on values are two above the
		/// 2.51.0 layout. For example, iec104TotalCO is 26 here and 24 there.
		/// </summary>
		iec104AROFreclosures = 24,
		iec104ABRreclosures = 25,
		iec104TotalCO = 26,
		iec104MechanicalWear = 27,
		iec104ContactWear = 28,
		iec104LoadProfileFilling = 29,
		iec104EventLogFilling = 30,
		iec104FaultProfFilling = 31,
		iec104MalfLogFilling = 32,
		iec104ChangeMessagesFilling = 33,
		iec104CommsLogFilling = 34,
		iec104TransmittedFrames = 35,
		iec104ReceivedFrames = 36,
		iec104CRCerrors = 37,
		iec104Timeouts = 38,
		iec104UnsolicitedResponses = 39,
		iec104SpontaneousBufferFilling = 40,  // count (0 > 256) in the eventBuffer not yet sent on the link
		iec104RsrvdIntegTotal1 = 41,
		iec104RsrvdIntegTotal2 = 42,
		iec104RsrvdIntegTotal3 = 43,
		iec104RsrvdIntegTotal4 = 44,
		/// <summary>
		/// This implicit value is 45 because of the two inserted counters.
		/// </summary>
		iec104IntegTotalLast // 2 spare counts - Am I really going to need this so soon???
	};

	/// <summary>
	/// This layout keeps iec104OFtrips at 17 but has no iec104AROFreclosures. Counters after
	/// iec104ARUFreclosures are therefore one above the 2.51.0 layout and one below the 2.57.4
	/// layout.
	/// </summary>
	[EnumVersion("", "iec104IntegTotalTypes", "2.64.4", "mpm/include/commspnts.h", "db914ae2227961049913fabacef4f782721bc413")]
	public enum iec104IntegTotalTypes_v2_64_4
	{
		// Integrator and total counters
		iec104Wa = 0,
		iec104Wb = 1,
		iec104Wc = 2,
		iec104W3ph = 3,
		iec104Ea = 4,
		iec104Eb = 5,
		iec104Ec = 6,
		iec104E3ph = 7,
		iec104BFtrips = 8,
		iec104OCtrips = 9,
		iec104EFtrips = 10,
		iec104SEFtrips = 11,
		iec104VUtrips = 12,
		iec104UVtrips = 13,
		iec104OVtrips = 14,
		iec104CUtrips = 15,
		iec104UFtrips = 16,
		/// <summary>
		/// From here the shift is one: iec104LStrips is 18, compared with 17 in the 2.51.0 layout.
		/// </summary>
		iec104OFtrips = 17,
		iec104LStrips = 18,
		iec104AROCreclosures = 19,
		iec104ARSEFreclosures = 20,
		iec104ARUVreclosures = 21,
		iec104AROVreclosures = 22,
		iec104ARUFreclosures = 23,
		iec104ABRreclosures = 24,
		iec104TotalCO = 25,
		iec104MechanicalWear = 26,
		iec104ContactWear = 27,
		iec104LoadProfileFilling = 28,
		iec104EventLogFilling = 29,
		iec104FaultProfFilling = 30,
		iec104MalfLogFilling = 31,
		iec104ChangeMessagesFilling = 32,
		iec104CommsLogFilling = 33,
		iec104TransmittedFrames = 34,
		iec104ReceivedFrames = 35,
		iec104CRCerrors = 36,
		iec104Timeouts = 37,
		iec104UnsolicitedResponses = 38,
		iec104SpontaneousBufferFilling = 39,  // count (0 > 256) in the eventBuffer not yet sent on the link
		iec104RsrvdIntegTotal1 = 40,
		iec104RsrvdIntegTotal2 = 41,
		iec104RsrvdIntegTotal3 = 42,
		iec104RsrvdIntegTotal4 = 43,
		/// <summary>
		/// This implicit value is 44.
		/// </summary>
		iec104IntegTotalLast // 2 spare counts - Am I really going to need this so soon???
	};

	/// <summary>
	/// It returns to the 2.51.0 numbering, with no OF counters, and the values of both layouts
	/// match point for point.
	/// </summary>
	[EnumVersion("", "iec104IntegTotalTypes", "2.65.1", "mpm/include/commspnts.h", "25ca0ab751948df3a0273b1dabb735b36d6312cf")]
	public enum iec104IntegTotalTypes_v2_65_1
	{
		// Integrator and total counters
		iec104Wa = 0,
		iec104Wb = 1,
		iec104Wc = 2,
		iec104W3ph = 3,
		iec104Ea = 4,
		iec104Eb = 5,
		iec104Ec = 6,
		iec104E3ph = 7,
		iec104BFtrips = 8,
		iec104OCtrips = 9,
		iec104EFtrips = 10,
		iec104SEFtrips = 11,
		iec104VUtrips = 12,
		iec104UVtrips = 13,
		iec104OVtrips = 14,
		iec104CUtrips = 15,
		iec104UFtrips = 16,
		iec104LStrips = 17,
		iec104AROCreclosures = 18,
		iec104ARSEFreclosures = 19,
		iec104ARUVreclosures = 20,
		iec104AROVreclosures = 21,
		iec104ARUFreclosures = 22,
		iec104ABRreclosures = 23,
		iec104TotalCO = 24,
		iec104MechanicalWear = 25,
		iec104ContactWear = 26,
		iec104LoadProfileFilling = 27,
		iec104EventLogFilling = 28,
		iec104FaultProfFilling = 29,
		iec104MalfLogFilling = 30,
		iec104ChangeMessagesFilling = 31,
		iec104CommsLogFilling = 32,
		iec104TransmittedFrames = 33,
		iec104ReceivedFrames = 34,
		iec104CRCerrors = 35,
		iec104Timeouts = 36,
		iec104UnsolicitedResponses = 37,
		iec104SpontaneousBufferFilling = 38,  // count (0 > 256) in the eventBuffer not yet sent on the link
		iec104RsrvdIntegTotal1 = 39,
		iec104RsrvdIntegTotal2 = 40,
		iec104RsrvdIntegTotal3 = 41,
		iec104RsrvdIntegTotal4 = 42,
		/// <summary>
		/// This implicit value is 43.
		/// </summary>
		iec104IntegTotalLast // 2 spare counts - Am I really going to need this so soon???
	};

	/// <summary>
	/// It extends the 2.51.0 numbering with counters 43 to 52 placed after the reserved block, so
	/// the earlier counters keep their numbers.
	/// </summary>
	[EnumVersion("", "iec104IntegTotalTypes", "2.75.0", "mpm/include/commspnts.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
	public enum iec104IntegTotalTypes_v2_75_0
	{
		// Integrator and total counters
		iec104Wa = 0,
		iec104Wb = 1,
		iec104Wc = 2,
		iec104W3ph = 3,
		iec104Ea = 4,
		iec104Eb = 5,
		iec104Ec = 6,
		iec104E3ph = 7,
		iec104BFtrips = 8,
		iec104OCtrips = 9,
		iec104EFtrips = 10,
		iec104SEFtrips = 11,
		iec104VUtrips = 12,
		iec104UVtrips = 13,
		iec104OVtrips = 14,
		iec104CUtrips = 15,
		iec104UFtrips = 16,
		iec104LStrips = 17,
		iec104AROCreclosures = 18,
		iec104ARSEFreclosures = 19,
		iec104ARUVreclosures = 20,
		iec104AROVreclosures = 21,
		iec104ARUFreclosures = 22,
		iec104ABRreclosures = 23,
		iec104TotalCO = 24,
		iec104MechanicalWear = 25,
		iec104ContactWear = 26,
		iec104LoadProfileFilling = 27,
		iec104EventLogFilling = 28,
		iec104FaultProfFilling = 29,
		iec104MalfLogFilling = 30,
		iec104ChangeMessagesFilling = 31,
		iec104CommsLogFilling = 32,
		iec104TransmittedFrames = 33,
		iec104ReceivedFrames = 34,
		iec104CRCerrors = 35,
		iec104Timeouts = 36,
		iec104UnsolicitedResponses = 37,
		iec104SpontaneousBufferFilling = 38,  // count (0 > 256) in the eventBuffer not yet sent on the link
		iec104RsrvdIntegTotal1 = 39,
		iec104RsrvdIntegTotal2 = 40,
		iec104RsrvdIntegTotal3 = 41,
		iec104RsrvdIntegTotal4 = 42,
		iec104NVSTrips = 43,
		iec104NAPTrips = 44,
		iec104ARNAPReclosures = 45,
		iec104OCSECTrips = 46,
		iec104EFSECTrips = 47,
		iec104SEFSECTrips = 48,
		iec104ARSECReclosures = 49,
		iec104OCIDFltDetect = 50,
		iec104EFIDFltDetect = 51,
		iec104SEFIDFltDetect = 52,
		/// <summary>
		/// This implicit value is 53.
		/// </summary>
		iec104IntegTotalLast // 2 spare counts - Am I really going to need this so soon???
	};

	/// <summary>
	/// This layout puts iec104NSOCTrips at 53. Other layouts place the sag counters there, so point
	/// 53 depends on the release.
	/// </summary>
	[EnumVersion("", "iec104IntegTotalTypes", "2.76.40", "mpm/include/commspnts.h", "TELCOMMS (2.76.40)-(01.03.2021)")]
	public enum iec104IntegTotalTypes_v2_76_40
	{
		// Integrator and total counters
		iec104Wa = 0,
		iec104Wb = 1,
		iec104Wc = 2,
		iec104W3ph = 3,
		iec104Ea = 4,
		iec104Eb = 5,
		iec104Ec = 6,
		iec104E3ph = 7,
		iec104BFtrips = 8,
		iec104OCtrips = 9,
		iec104EFtrips = 10,
		iec104SEFtrips = 11,
		iec104VUtrips = 12,
		iec104UVtrips = 13,
		iec104OVtrips = 14,
		iec104CUtrips = 15,
		iec104UFtrips = 16,
		iec104LStrips = 17,
		iec104AROCreclosures = 18,
		iec104ARSEFreclosures = 19,
		iec104ARUVreclosures = 20,
		iec104AROVreclosures = 21,
		iec104ARUFreclosures = 22,
		iec104ABRreclosures = 23,
		iec104TotalCO = 24,
		iec104MechanicalWear = 25,
		iec104ContactWear = 26,
		iec104LoadProfileFilling = 27,
		iec104EventLogFilling = 28,
		iec104FaultProfFilling = 29,
		iec104MalfLogFilling = 30,
		iec104ChangeMessagesFilling = 31,
		iec104CommsLogFilling = 32,
		iec104TransmittedFrames = 33,
		iec104ReceivedFrames = 34,
		iec104CRCerrors = 35,
		iec104Timeouts = 36,
		iec104UnsolicitedResponses = 37,
		iec104SpontaneousBufferFilling = 38,  // count (0 > 256) in the eventBuffer not yet sent on the link
		iec104RsrvdIntegTotal1 = 39,
		iec104RsrvdIntegTotal2 = 40,
		iec104RsrvdIntegTotal3 = 41,
		iec104RsrvdIntegTotal4 = 42,
		iec104NVSTrips = 43,
		iec104NAPTrips = 44,
		iec104ARNAPReclosures = 45,
		iec104OCSECTrips = 46,
		iec104EFSECTrips = 47,
		iec104SEFSECTrips = 48,
		iec104ARSECReclosures = 49,
		// 50-52 from TELCOMMS (2.75.25)-(10.02.2021)
		iec104OCIDFltDetect = 50,
		iec104EFIDFltDetect = 51,
		iec104SEFIDFltDetect = 52,
		/// <summary>
		/// Later layouts hold iec104NSOCTrips at 57, so its number is not stable across releases.
		/// </summary>
		iec104NSOCTrips = 53,
		/// <summary>
		/// This implicit value is 54.
		/// </summary>
		iec104IntegTotalLast // 2 spare counts - Am I really going to need this so soon???
	};

	/// <summary>
	/// The sag and swell counters take 53 to 56 here, and this release has no iec104NSOCTrips.
	/// </summary>
	[EnumVersion("", "iec104IntegTotalTypes", "2.76.69", "mpm/include/commspnts.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
	public enum iec104IntegTotalTypes_v2_76_69
	{
		// Integrator and total counters
		iec104Wa = 0,
		iec104Wb = 1,
		iec104Wc = 2,
		iec104W3ph = 3,
		iec104Ea = 4,
		iec104Eb = 5,
		iec104Ec = 6,
		iec104E3ph = 7,
		iec104BFtrips = 8,
		iec104OCtrips = 9,
		iec104EFtrips = 10,
		iec104SEFtrips = 11,
		iec104VUtrips = 12,
		iec104UVtrips = 13,
		iec104OVtrips = 14,
		iec104CUtrips = 15,
		iec104UFtrips = 16,
		iec104LStrips = 17,
		iec104AROCreclosures = 18,
		iec104ARSEFreclosures = 19,
		iec104ARUVreclosures = 20,
		iec104AROVreclosures = 21,
		iec104ARUFreclosures = 22,
		iec104ABRreclosures = 23,
		iec104TotalCO = 24,
		iec104MechanicalWear = 25,
		iec104ContactWear = 26,
		iec104LoadProfileFilling = 27,
		iec104EventLogFilling = 28,
		iec104FaultProfFilling = 29,
		iec104MalfLogFilling = 30,
		iec104ChangeMessagesFilling = 31,
		iec104CommsLogFilling = 32,
		iec104TransmittedFrames = 33,
		iec104ReceivedFrames = 34,
		iec104CRCerrors = 35,
		iec104Timeouts = 36,
		iec104UnsolicitedResponses = 37,
		iec104SpontaneousBufferFilling = 38,  // count (0 > 256) in the eventBuffer not yet sent on the link
		iec104RsrvdIntegTotal1 = 39,
		iec104RsrvdIntegTotal2 = 40,
		iec104RsrvdIntegTotal3 = 41,
		iec104RsrvdIntegTotal4 = 42,
		iec104NVSTrips = 43,
		iec104NAPTrips = 44,
		iec104ARNAPReclosures = 45,
		iec104OCSECTrips = 46,
		iec104EFSECTrips = 47,
		iec104SEFSECTrips = 48,
		iec104ARSECReclosures = 49,
		// 50-52 from TELCOMMS (2.75.25)-(10.02.2021)
		iec104OCIDFltDetect = 50,
		iec104EFIDFltDetect = 51,
		iec104SEFIDFltDetect = 52,
		iec104SagCountABC = 53,
		iec104SagCountRST = 54,
		iec104SwellCountABC = 55,
		iec104SwellCountRST = 56,
		/// <summary>
		/// This implicit value is 57.
		/// </summary>
		iec104IntegTotalLast // 2 spare counts - Am I really going to need this so soon???
	};

	/// <summary>
	/// Its members and values are identical to the 2.75.0 layout, and both end at 53.
	/// </summary>
	[EnumVersion("", "iec104IntegTotalTypes", "2.76.85", "mpm/include/commspnts.h", "TELCOMMS (2.76.85)-(06.02.2020)")]
	public enum iec104IntegTotalTypes_v2_76_85
	{
		// Integrator and total counters
		iec104Wa = 0,
		iec104Wb = 1,
		iec104Wc = 2,
		iec104W3ph = 3,
		iec104Ea = 4,
		iec104Eb = 5,
		iec104Ec = 6,
		iec104E3ph = 7,
		iec104BFtrips = 8,
		iec104OCtrips = 9,
		iec104EFtrips = 10,
		iec104SEFtrips = 11,
		iec104VUtrips = 12,
		iec104UVtrips = 13,
		iec104OVtrips = 14,
		iec104CUtrips = 15,
		iec104UFtrips = 16,
		iec104LStrips = 17,
		iec104AROCreclosures = 18,
		iec104ARSEFreclosures = 19,
		iec104ARUVreclosures = 20,
		iec104AROVreclosures = 21,
		iec104ARUFreclosures = 22,
		iec104ABRreclosures = 23,
		iec104TotalCO = 24,
		iec104MechanicalWear = 25,
		iec104ContactWear = 26,
		iec104LoadProfileFilling = 27,
		iec104EventLogFilling = 28,
		iec104FaultProfFilling = 29,
		iec104MalfLogFilling = 30,
		iec104ChangeMessagesFilling = 31,
		iec104CommsLogFilling = 32,
		iec104TransmittedFrames = 33,
		iec104ReceivedFrames = 34,
		iec104CRCerrors = 35,
		iec104Timeouts = 36,
		iec104UnsolicitedResponses = 37,
		iec104SpontaneousBufferFilling = 38,  // count (0 > 256) in the eventBuffer not yet sent on the link
		iec104RsrvdIntegTotal1 = 39,
		iec104RsrvdIntegTotal2 = 40,
		iec104RsrvdIntegTotal3 = 41,
		iec104RsrvdIntegTotal4 = 42,
		iec104NVSTrips = 43,
		iec104NAPTrips = 44,
		iec104ARNAPReclosures = 45,
		iec104OCSECTrips = 46,
		iec104EFSECTrips = 47,
		iec104SEFSECTrips = 48,
		iec104ARSECReclosures = 49,
		// 50-52 from TELCOMMS (2.75.25)-(10.02.2021)
		iec104OCIDFltDetect = 50,
		iec104EFIDFltDetect = 51,
		iec104SEFIDFltDetect = 52,
		/// <summary>
		/// This implicit value is 53.
		/// </summary>
		iec104IntegTotalLast // 2 spare counts - Am I really going to need this so soon???
	};
}
