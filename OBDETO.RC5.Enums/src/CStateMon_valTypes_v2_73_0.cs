namespace OBDETO.RC5.Enums
{
	/// <summary>
	/// Version 2.73.0 of the CStateMon value list. Integer values are what the firmware uses, so
	/// one number can name a different value in another version. Always pick the enum whose version
	/// matches the device.
	/// </summary>
	[EnumVersion("CStateMon", "valTypes", "2.73.0", @"mpm/include/statesys.h", "b155fded430b6e3c3b7926ed37f20b4f476a02fe")]
	public enum CStateMon_valTypes_v2_73_0
	{
		valIDStngsSys	 =   0, //0
		valIDStngsProt1	 =   1, //0x1
		valIDStngsProt2	 =   2, //0x2
		valIDStngsProt3	 =   3, //0x3
		valIDStngsProt4	 =   4, //0x4
		valIDStngsPCI	 =   5, //0x5
		valIDStngsTCI	 =   6, //0x6
		valIDStngsTDI	 =   7, //0x7
		valIDStngsUDDG	 =   8, //0x8
		valIDSysCfg	 =   9, //0x9
		valSysRestart	 =  10, //0xa
		valDSPrestart	 =  11, //0xb
		valSim	 =  12, //0xc
		valContrast	 =  13, //0xd
		valRollTime	 =  14, //0xe
		valContactWear	 =  15, //0xf
		valTmprCPM	 =  16, //0x10
		valStngsInfo	 =  17, //0x11
		valDspWdt	 =  18, //0x12
		valState3	 =  19, //0x13
		valState4	 =  20, //0x14
		valState5	 =  21, //0x15
		valState6	 =  22, //0x16
		valState7	 =  23, //0x17
		valState8	 =  24, //0x18
		/// <summary>
		/// valTypeLast sits in the middle of the list, not at its end. The values after it (26 to
		/// 41) are still valid identifiers, so do not use valTypeLast as the count of all values.
		/// </summary>
		valTypeLast	 =  25, //0x19
		valSysTime	 =  26, //0x1a
		valDateTimeHigh	 =  27, //0x1b
		valDateTimeMiddle	 =  28, //0x1c
		valDateTimeLow	 =  29, //0x1d
		valSummerTime	 =  30, //0x1e
		valYear	 =  31, //0x1f
		valMonth	 =  32, //0x20
		valDayMonth	 =  33, //0x21
		valHours	 =  34, //0x22
		valMinutes	 =  35, //0x23
		valSeconds	 =  36, //0x24
		valMilliseconds	 =  37, //0x25
		valAROk	 =  38, //0x26
		valCloseABR	 =  39, //0x27
		valOpCtrlOpen	 =  40, //0x28
		valOpCtrlClose	 =  41, //0x29
		/// <summary>
		/// One past the highest identifier, so it is the count of all values: 0 to 41 gives 42. In
		/// 2.74.0 the number 42 means valOpenProt instead.
		/// </summary>
		valTypeLastAll	 =  42, //0x2a
	}
}
