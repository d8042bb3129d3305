namespace OBDETO.RC5.Enums
{
  /*
   * Command responsible for the generation of a refusal event in the communication log
   */
	[EnumVersion("", "commsLogRcrdRefusualCmds", "2.67.12", "mpm/include/rclogs.h", "92788dde3d07077a3c5039d90489aef99cf19edd")]
	public enum commsLogRcrdRefusualCmds_v2_67_12
	{
		/// <summary>
		/// Values come from position alone, starting at 0 here. Members 0 to 66 match the 2.62.1
		/// list one for one, so shared codes mean the same command in both releases.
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
		/// Keep this placeholder pair so that every later value stays aligned with the firmware.
		/// </summary>
		commsLogRcrdCmdNameDummyOn,
		commsLogRcrdCmdNameDummyOff,
		commsLogRcrdCmdNameRstProtCts,																		// 'a' 		Reset Times Operated
		commsLogRcrdCmdNameRstEnergyCts,																	// 'e' 		Reset Energy Meters
		commsLogRcrdCmdNameRstLogs,																				// 'l' 		Reset All Logs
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
		commsLogRcrdCmdNameNotApplicable,	
		commsLogRcrdCmdNameCLPon,
		commsLogRcrdCmdNameCLPoff,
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
		/// This entry is still 66, as in 2.62.1. New commands are only appended after it, never
		/// inserted before.
		/// </summary>
		commsLogRcrdCmdNameResidualBatteryLifetime,
		/// <summary>
		/// This pair is added at 67 and 68, after the range shared with 2.62.1.
		/// </summary>
		commsLogRcrdCmdNameCCVon,
		commsLogRcrdCmdNameCCVoff,
		/// <summary>
		/// This marker is now 69, so a range check built from 2.62.1 would wrongly reject codes 67
		/// and 68 here.
		/// </summary>
		commsLogRcrdCmdNameLast																						// Simulated command for range check 
	}
}
