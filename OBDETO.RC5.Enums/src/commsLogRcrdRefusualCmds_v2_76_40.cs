namespace OBDETO.RC5.Enums
{
  /*
   * Command responsible for the generation of a refusal event in the communication log
   */
	[EnumVersion("", "commsLogRcrdRefusualCmds", "2.76.40", "mpm/include/rclogs.h", "CYSAVIA (2.76.40)-(01.03.2021)")]
	public enum commsLogRcrdRefusualCmds_v2_76_40
	{
		/// <summary>
		/// The numbering starts at 0 and matches 2.75.0 for every value up to 70. Only appended
		/// members differ.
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
		/// Keep this placeholder pair at 19 and 20 so that later values keep the firmware's
		/// numbering.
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
		commsLogRcrdCmdNameResidualBatteryLifetime,
		commsLogRcrdCmdNameCCVon,
		commsLogRcrdCmdNameCCVoff,
		commsLogRcrdCmdNameRstFLVals,
		commsLogRcrdCmdNameRstFltFlags,
		/// <summary>
		/// The voltage and frequency on/off pairs start at 71. Each on value is even and its off
		/// value is the next odd number.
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
		/// <summary>
		/// AllEnabledProt takes 95 and 96.
		/// </summary>
		commsLogRcrdCmdNameAllEnabledProton,
		commsLogRcrdCmdNameAllEnabledProtoff,
		/// <summary>
		/// These two pairs at 97 to 100 appear only in this release. 2.76.69 and 2.76.7 end at 96.
		/// </summary>
		commsLogRcrdCmdNameNSOCon,
		commsLogRcrdCmdNameNSOCoff,
		commsLogRcrdCmdNameROCOFon,
		commsLogRcrdCmdNameROCOFoff,
		/// <summary>
		/// This marker is 101. Code 97 is therefore NSOCon here but equals Last in 2.76.69 and
		/// 2.76.7, where it fails the range check. Decode each code with the enum tagged for the
		/// controller's actual release.
		/// </summary>
		commsLogRcrdCmdNameLast																						// Simulated command for range check 
	}
}
