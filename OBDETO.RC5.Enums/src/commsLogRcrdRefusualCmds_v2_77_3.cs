/*
 * Declares the version 2.77.3 list of commsLogRcrdRefusualCmds command numbers as an int-backed
 * enum that runs from 0 through 101 with no gaps. First takes 0 and Last takes 101, one past the
 * final named command. The sibling enums for 2.79.7 and the later list repeat every name here with
 * the same number and only add members before Last. As a result, a stored number from 0 through
 * 100 decodes to the same name in all three.
 */
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Data.SqlClient;



namespace OBDETO.RC5.Enums
{
	#region enum commsLogRcrdRefusualCmds_v2_77_3
    /// <summary>
    /// The attribute records the shared list name commsLogRcrdRefusualCmds, the version text 2.77.3
    /// and the header path mpm/include/rclogs.h. The two other lists carry the same name and header
    /// path.
    /// </summary>
    [EnumVersion("", "commsLogRcrdRefusualCmds", "2.77.3", "mpm/include/rclogs.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
	public enum commsLogRcrdRefusualCmds_v2_77_3 : int
	{
		/// <summary>
		/// Each member is exactly one more than the one before it, so a member's value equals its
		/// position in the list. Inserting a name anywhere but just before Last would shift every
		/// later number and break agreement with the other versions.
		/// </summary>
		commsLogRcrdCmdNameFirst  = 0,
		commsLogRcrdCmdNameOpen  = 1,
		commsLogRcrdCmdNameClose  = 2,
		commsLogRcrdCmdNameProtOn  = 3,
		commsLogRcrdCmdNameProtOff  = 4,
		commsLogRcrdCmdNameARon  = 5,
		commsLogRcrdCmdNameARoff  = 6,
		commsLogRcrdCmdNameEFon  = 7,
		commsLogRcrdCmdNameEFoff  = 8,
		commsLogRcrdCmdNameSEFon  = 9,
		commsLogRcrdCmdNameSEFoff  = 10,
		commsLogRcrdCmdNameLLon  = 11,
		commsLogRcrdCmdNameLLoff  = 12,
		commsLogRcrdCmdNameABRon  = 13,
		commsLogRcrdCmdNameABRoff  = 14,
		commsLogRcrdCmdNameGrp1on  = 15,
		commsLogRcrdCmdNameGrp2on  = 16,
		commsLogRcrdCmdNameGrp3on  = 17,
		commsLogRcrdCmdNameGrp4on  = 18,
		commsLogRcrdCmdNameDummyOn  = 19,
		commsLogRcrdCmdNameDummyOff  = 20,
		commsLogRcrdCmdNameRstProtCts  = 21,
		commsLogRcrdCmdNameRstEnergyCts  = 22,
		commsLogRcrdCmdNameRstLogs  = 23,
		commsLogRcrdCmdNameRstTDICts  = 24,
		commsLogRcrdCmdNameRstTCICts  = 25,
		commsLogRcrdCmdNameRemoteMode  = 26,
		commsLogRcrdCmdNameLocalMode  = 27,
		/// <summary>
		/// IOI1 through IOI12 each get an on/off pair, with on at 42 + 2(n-1) and off one higher.
		/// For IOI5 that gives 50 and 51, and for IOI12 it gives 64 and 65.
		/// </summary>
		commsLogRcrdCmdNameRTUon  = 28,
		commsLogRcrdCmdNameRTUoff  = 29,
		commsLogRcrdCmdNameSysTime  = 30,
		commsLogRcrdCmdNameLifetimeTotalCO  = 31,
		commsLogRcrdCmdNameLifetimeContactWear  = 32,
		commsLogRcrdCmdNameRstPswds  = 33,
		commsLogRcrdCmdNameProtPswd  = 34,
		commsLogRcrdCmdNameCommsPswd  = 35,
		commsLogRcrdCmdNameSysPswd  = 36,
		commsLogRcrdCmdNamePCIPswd  = 37,
		commsLogRcrdCmdNameEditStngs  = 38,
		/// <summary>
		/// NotApplicable sits in the middle at 39 rather than at an end. A range check against
		/// First and Last therefore counts it as in range like any other command.
		/// </summary>
		commsLogRcrdCmdNameNotApplicable  = 39,
		commsLogRcrdCmdNameCLPon  = 40,
		commsLogRcrdCmdNameCLPoff  = 41,
		commsLogRcrdCmdNameIOI1on  = 42,
		commsLogRcrdCmdNameIOI1off  = 43,
		commsLogRcrdCmdNameIOI2on  = 44,
		commsLogRcrdCmdNameIOI2off  = 45,
		commsLogRcrdCmdNameIOI3on  = 46,
		commsLogRcrdCmdNameIOI3off  = 47,
		commsLogRcrdCmdNameIOI4on  = 48,
		commsLogRcrdCmdNameIOI4off  = 49,
		commsLogRcrdCmdNameIOI5on  = 50,
		commsLogRcrdCmdNameIOI5off  = 51,
		commsLogRcrdCmdNameIOI6on  = 52,
		commsLogRcrdCmdNameIOI6off  = 53,
		commsLogRcrdCmdNameIOI7on  = 54,
		commsLogRcrdCmdNameIOI7off  = 55,
		commsLogRcrdCmdNameIOI8on  = 56,
		commsLogRcrdCmdNameIOI8off  = 57,
		commsLogRcrdCmdNameIOI9on  = 58,
		commsLogRcrdCmdNameIOI9off  = 59,
		commsLogRcrdCmdNameIOI10on  = 60,
		commsLogRcrdCmdNameIOI10off  = 61,
		commsLogRcrdCmdNameIOI11on  = 62,
		commsLogRcrdCmdNameIOI11off  = 63,
		commsLogRcrdCmdNameIOI12on  = 64,
		commsLogRcrdCmdNameIOI12off  = 65,
		commsLogRcrdCmdNameResidualBatteryLifetime  = 66,
		commsLogRcrdCmdNameCCVon  = 67,
		commsLogRcrdCmdNameCCVoff  = 68,
		commsLogRcrdCmdNameRstFLVals  = 69,
		commsLogRcrdCmdNameRstFltFlags  = 70,
		commsLogRcrdCmdNameUVon  = 71,
		commsLogRcrdCmdNameUVoff  = 72,
		commsLogRcrdCmdNameOVon  = 73,
		commsLogRcrdCmdNameOVoff  = 74,
		commsLogRcrdCmdNameUFon  = 75,
		commsLogRcrdCmdNameUFoff  = 76,
		commsLogRcrdCmdNameOFon  = 77,
		commsLogRcrdCmdNameOFoff  = 78,
		commsLogRcrdCmdNameVUon  = 79,
		commsLogRcrdCmdNameVUoff  = 80,
		commsLogRcrdCmdNameCUon  = 81,
		commsLogRcrdCmdNameCUoff  = 82,
		commsLogRcrdCmdNameBFon  = 83,
		commsLogRcrdCmdNameBFoff  = 84,
		commsLogRcrdCmdNameLSon  = 85,
		commsLogRcrdCmdNameLSoff  = 86,
		commsLogRcrdCmdNameNVSon  = 87,
		commsLogRcrdCmdNameNVSoff  = 88,
		commsLogRcrdCmdNameNAPon  = 89,
		commsLogRcrdCmdNameNAPoff  = 90,
		commsLogRcrdCmdNameVoltProton  = 91,
		commsLogRcrdCmdNameVoltProtoff  = 92,
		commsLogRcrdCmdNameFreqProton  = 93,
		commsLogRcrdCmdNameFreqProtoff  = 94,
		commsLogRcrdCmdNameAllEnabledProton  = 95,
		commsLogRcrdCmdNameAllEnabledProtoff  = 96,
		commsLogRcrdCmdNameNSOCon  = 97,
		commsLogRcrdCmdNameNSOCoff  = 98,
		commsLogRcrdCmdNameROCOFon  = 99,
		commsLogRcrdCmdNameROCOFoff  = 100,
		/// <summary>
		/// Last is 101, one past ROCOFoff at 100, so it equals the number of values from 0 through
		/// 100. Casting an int of 102 or more to this enum raises no error and simply yields a
		/// value with no name.
		/// </summary>
		commsLogRcrdCmdNameLast  = 101
	};
	#endregion enum commsLogRcrdRefusualCmds_v2_77_3
}//namespace OBDETO.RC5.Enums
