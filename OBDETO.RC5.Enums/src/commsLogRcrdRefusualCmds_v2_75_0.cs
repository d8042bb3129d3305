namespace OBDETO.RC5.Enums
{
  /*
   * Command responsible for the generation of a refusal event in the communication log
   */
	[EnumVersion("", "commsLogRcrdRefusualCmds", "2.75.0", "mpm/include/rclogs.h", "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
	public enum commsLogRcrdRefusualCmds_v2_75_0
	{
		/// <summary>
		/// The numbering starts at 0 and is identical to 2.67.12 up to 68. Always check codes
		/// against this enum's own markers.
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
		/// This is a placeholder pair at 19 and 20. Removing it would renumber every later command.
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
		/// <summary>
		/// Range checks must not drop this entry, because it is an ordinary numbered value at 39.
		/// </summary>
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
		commsLogRcrdCmdNameResidualBatteryLifetime,
		commsLogRcrdCmdNameCCVon,
		commsLogRcrdCmdNameCCVoff,
		/// <summary>
		/// These two resets are appended at 69 and 70.
		/// </summary>
		commsLogRcrdCmdNameRstFLVals,
		commsLogRcrdCmdNameRstFltFlags,
		/// <summary>
		/// This marker is 71, so valid codes run from 1 to 70.
		/// </summary>
		commsLogRcrdCmdNameLast																						// Simulated command for range check 
	}
}
