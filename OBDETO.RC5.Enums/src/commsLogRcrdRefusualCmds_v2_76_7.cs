namespace OBDETO.RC5.Enums
{
  /*
   * Command responsible for the generation of a refusal event in the communication log
   */
	[EnumVersion("", "commsLogRcrdRefusualCmds", "2.76.7", "mpm/include/rclogs.h", "CYSAVIA (2.76.7)-(12.12.2019)")]
	public enum commsLogRcrdRefusualCmds_v2_76_7
	{
		/// <summary>
		/// This list is member for member the same as 2.76.69, with values from 0 up to Last at 97.
		/// Changing one of them without the other would make the same code decode differently.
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
		/// This placeholder pair at 19 and 20 keeps every later value aligned.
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
		/// This is an ordinary value at 39 and lies inside the valid range.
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
		commsLogRcrdCmdNameRstFLVals,
		commsLogRcrdCmdNameRstFltFlags,
		/// <summary>
		/// The on/off pairs from 71 to 96 follow the same layout as 2.76.69.
		/// </summary>
		commsLogRcrdCmdNameUVon,
		commsLogRcrdCmdNameUVoff,
		commsLogRcrdCmdNameOVon,
		commsLogRcrdCmdNameOVoff,
		commsLogRcrdCmdNameUFon,
		commsLogRcrdCmdNameUFoff,
		commsLogRcrdCmdNameOFon,
		commsLogRcrdCmdNameOFoff,
		commsLogRcrdCmdNameVUon,
		commsLogRcrdCmdNameVUoff,
		commsLogRcrdCmdNameCUon,
		commsLogRcrdCmdNameCUoff,
		commsLogRcrdCmdNameBFon,
		commsLogRcrdCmdNameBFoff,
		commsLogRcrdCmdNameLSon,
		commsLogRcrdCmdNameLSoff,
		commsLogRcrdCmdNameNVSon,
		commsLogRcrdCmdNameNVSoff,
		commsLogRcrdCmdNameNAPon,
		commsLogRcrdCmdNameNAPoff,
		commsLogRcrdCmdNameVoltProton,
		commsLogRcrdCmdNameVoltProtoff,
		commsLogRcrdCmdNameFreqProton,
		commsLogRcrdCmdNameFreqProtoff,
		commsLogRcrdCmdNameAllEnabledProton,
		commsLogRcrdCmdNameAllEnabledProtoff,
		/// <summary>
		/// This marker is 97, so accepted codes run from 1 to 96.
		/// </summary>
		commsLogRcrdCmdNameLast																						// Simulated command for range check 
	}
}
