/*
 * Declares the version 2.79.7 list of commsLogRcrdRefusualCmds command numbers as an int-backed
 * enum that runs from 0 through 102 without gaps. Values 0 through 100 match the 2.77.3 list name
 * for name. RstSCADAFltVals is inserted at 101, just before Last, which therefore moves from 101
 * to 102. The same number 101 thus reads as RstSCADAFltVals here but as Last in the 2.77.3 enum.
 * Any mapping between versions has to treat that value separately.
 */
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Data.SqlClient;



namespace OBDETO.RC5.Enums
{
	#region enum commsLogRcrdRefusualCmds_v2_79_7
    /// <summary>
    /// The version text 2.79.7 in the attribute matches the type suffix. The header path is the
    /// same one the 2.77.3 list names.
    /// </summary>
    [EnumVersion("", "commsLogRcrdRefusualCmds", "2.79.7", "mpm/include/rclogs.h", "TELCOMMS (2.79.007)-(30.01.2023)")]
	public enum commsLogRcrdRefusualCmds_v2_79_7 : int
	{
		/// <summary>
		/// Values step by one from 0, so the name at position n has value n. The numbering stays
		/// identical to the older list up to ROCOFoff at 100.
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
		commsLogRcrdCmdNameNotApplicable  = 39,
		commsLogRcrdCmdNameCLPon  = 40,
		commsLogRcrdCmdNameCLPoff  = 41,
		/// <summary>
		/// IOI1 through IOI12 take consecutive on/off pairs, so IOIn on is 40 + 2n and IOIn off is
		/// 41 + 2n. For IOI1 this gives 42 and 43, and for IOI12 it gives 64 and 65.
		/// </summary>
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
		/// <summary>
		/// From UVon at 71 to ROCOFoff at 100, every on member is odd and its matching off member
		/// is the even number after it.
		/// </summary>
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
		/// RstSCADAFltVals is the only member this version adds. It takes 101, the value Last held
		/// in the 2.77.3 list.
		/// </summary>
		commsLogRcrdCmdNameRstSCADAFltVals  = 101,
		/// <summary>
		/// Last is 102, one past RstSCADAFltVals. A loop from First up to but not including Last
		/// visits 102 values, and First itself is one of them.
		/// </summary>
		commsLogRcrdCmdNameLast  = 102
	};
	#endregion enum commsLogRcrdRefusualCmds_v2_79_7
}//namespace OBDETO.RC5.Enums
