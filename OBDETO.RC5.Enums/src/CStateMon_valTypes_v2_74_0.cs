namespace OBDETO.RC5.Enums
{
	/// <summary>
	/// Version 2.74.0 adds the open and closed timer ranges after valOpCtrlClose. Values 0 to 41
	/// are the same as in 2.73.0, and valTypeLastAll moves from 42 to 57.
	/// </summary>
	[EnumVersion("CStateMon", "valTypes", "2.74.0", @"mpm/include/statesys.h", "4a6bbabb1dbdc93f31bdb50f6be3b9a1b8f58a44")]
	public enum CStateMon_valTypes_v2_74_0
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
		/// valOpenTmrStart and valOpenTmrLast share their numbers with valOpenProt and
		/// valOpenManual. They mark an inclusive range, 42 to 50, which holds 9 timers. Converting
		/// 42 back to a name may give either alias, so compare numbers, not names.
		/// </summary>
		valOpenTmrStart	 =  42, //0x2a
		valOpenProt	 =  42, //0x2a
		valOpenToLockout	 =  43, //0x2b
		valOpenToReclose	 =  44, //0x2c
		valOpenMMI	 =  45, //0x2d
		valOpenIOI	 =  46, //0x2e
		valOpenPCI	 =  47, //0x2f
		valOpenTCI	 =  48, //0x30
		valOpenTDI	 =  49, //0x31
		valOpenManual	 =  50, //0x32
		valOpenTmrLast	 =  50, //0x32
		/// <summary>
		/// The closed range runs from 51 to 56 inclusive, which is 6 timers. Its start is an alias
		/// of valClosedProt and its end an alias of valClosedTDI.
		/// </summary>
		valClosedTmrStart	 =  51, //0x33
		valClosedProt	 =  51, //0x33
		valClosedMMI	 =  52, //0x34
		valClosedIOI	 =  53, //0x35
		valClosedPCI	 =  54, //0x36
		valClosedTCI	 =  55, //0x37
		valClosedTDI	 =  56, //0x38
		valClosedTmrLast	 =  56, //0x38
		/// <summary>
		/// This is the count of all values in this version. It equals valClosedTmrLast + 1.
		/// </summary>
		valTypeLastAll	 =  57, //0x39
	}
}
