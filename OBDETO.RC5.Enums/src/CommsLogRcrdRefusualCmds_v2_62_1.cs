namespace OBDETO.RC5.Enums
{
  /*
   * Command responsible for the generation of a refusal event in the communication log
   */
	[EnumVersion("", "commsLogRcrdRefusualCmds", "2.62.1", "mpm/include/rclogs.h", "5ec644a578bc24a5b6aa8235d024f3037ed97c1c")]
	public enum commsLogRcrdRefusualCmds_v2_62_1
	{
		/// <summary>
		/// No member sets an explicit value, so each value is its position in the list counted from
		/// 0. This marker is 0, and any inserted, removed or reordered member shifts every value
		/// after it. The firmware's numbering would then no longer match.
		/// </summary>
		commsLogRcrdCmdNameFirst,																					// Simulated command for range check 
		commsLogRcrdCmdNameOpen,																					// 'O' 		Open Whole
		commsLogRcrdCmdNameClose,																					// 'C' 		Close Whole
		commsLogRcrdCmdNameProtOn,																				// 'P' 		Protection On/Off
		commsLogRcrdCmdNameProtOff,
		commsLogRcrdCmdNameARon,																					// 'f' 		Auto-Reclose On/Off
		commsLogRcrdCmdNameARoff,
		commsLogRcrdCmdNameEFon,																					// 'r' 		Earth Fault On/Off
		commsLogRcrdCmdNameEFoff,
		commsLogRcrdCmdNameSEFon,																					// 'W' 		Sensitive Earth Fault On/Off
		commsLogRcrdCmdNameSEFoff,
		commsLogRcrdCmdNameLLon,																					// '+' 		Live Load Blocking On/Off
		commsLogRcrdCmdNameLLoff,
		commsLogRcrdCmdNameABRon,																					// 'v' 		Alternative Settings On/Off
		commsLogRcrdCmdNameABRoff,
		commsLogRcrdCmdNameGrp1on,																				// '1' 		Set Group 1
		commsLogRcrdCmdNameGrp2on,																				// '2' 		Set Group 2
		commsLogRcrdCmdNameGrp3on,																				// '3' 		Set Group 3
		commsLogRcrdCmdNameGrp4on,																				// '4' 		Set Group 4
		/// <summary>
		/// Keep this pair even though it names no command, because removing it would shift every
		/// later value down by 2.
		/// </summary>
		commsLogRcrdCmdNameDummyOn,
		commsLogRcrdCmdNameDummyOff,
		commsLogRcrdCmdNameRstProtCts,																		// 'a' 		Reset Times Operated
		commsLogRcrdCmdNameRstEnergyCts,																	// 'e' 		Reset Energy Meters
		commsLogRcrdCmdNameRstLogs,																				// 'l' 		Reset All Logs
		/// <summary>
		/// The two counter resets share one place each in the numbering, so they stay next to each
		/// other at 24 and 25.
		/// </summary>
		commsLogRcrdCmdNameRstTDICts,
		commsLogRcrdCmdNameRstTCICts,
		commsLogRcrdCmdNameRemoteMode,																		// '~' 		Enter Remote Control Mode (2: Level)
		commsLogRcrdCmdNameLocalMode,																			// '`' 		Enter Local Mode
		commsLogRcrdCmdNameRTUon,
		commsLogRcrdCmdNameRTUoff,
		commsLogRcrdCmdNameSysTime,																				// 'g' 		Update Clock / Manual Setting of Clock
		commsLogRcrdCmdNameLifetimeTotalCO,																// 'k' 		Enter Lifetime Total Interruptions
		commsLogRcrdCmdNameLifetimeContactWear,														// 's' 		Enter Lifetime Contact Wear
		commsLogRcrdCmdNameRstPswds,																			// '!' 		Reset All Passwords
		commsLogRcrdCmdNameProtPswd,																			// 'w'			Change Protection Passwords
		commsLogRcrdCmdNameCommsPswd,																			// 'm'			Change Communications Password
		commsLogRcrdCmdNameSysPswd,																				// 'm'			Change System Password
		commsLogRcrdCmdNamePCIPswd,
		commsLogRcrdCmdNameEditStngs,
		/// <summary>
		/// This is a real numbered entry at 39, not a range marker, so range checks treat it as a
		/// valid command.
		/// </summary>
		commsLogRcrdCmdNameNotApplicable,
		commsLogRcrdCmdNameCLPon,
		commsLogRcrdCmdNameCLPoff,
		/// <summary>
		/// The twelve on/off pairs run from 42 to 65. Pair n has its on value at 40 + 2n and its
		/// off value one higher, so pair 12 is 64 and 65.
		/// </summary>
		commsLogRcrdCmdNameIOI1on,
		commsLogRcrdCmdNameIOI1off,
		commsLogRcrdCmdNameIOI2on,
		commsLogRcrdCmdNameIOI2off,
		commsLogRcrdCmdNameIOI3on,
		commsLogRcrdCmdNameIOI3off,
		commsLogRcrdCmdNameIOI4on,
		commsLogRcrdCmdNameIOI4off,
		commsLogRcrdCmdNameIOI5on,
		commsLogRcrdCmdNameIOI5off,
		commsLogRcrdCmdNameIOI6on,
		commsLogRcrdCmdNameIOI6off,
		commsLogRcrdCmdNameIOI7on,
		commsLogRcrdCmdNameIOI7off,
		commsLogRcrdCmdNameIOI8on,
		commsLogRcrdCmdNameIOI8off,
		commsLogRcrdCmdNameIOI9on,
		commsLogRcrdCmdNameIOI9off,
		commsLogRcrdCmdNameIOI10on,
		commsLogRcrdCmdNameIOI10off,
		commsLogRcrdCmdNameIOI11on,
		commsLogRcrdCmdNameIOI11off,
		commsLogRcrdCmdNameIOI12on,
		commsLogRcrdCmdNameIOI12off,
		/// <summary>
		/// This is the last real command in this release, at 66.
		/// </summary>
		commsLogRcrdCmdNameResidualBatteryLifetime,
/// <summary>
/// This marker is 67, one past the last command. A valid code c satisfies First &lt; c &lt; Last,
/// so codes from 1 to 66 are accepted.
/// </summary>
commsLogRcrdCmdNameLast																						// Simulated command for range check 
	}
}
