/*
 * Defines the integer codes for binary-input point kinds in one tagged dnp3BinInpTypes release, so
 * a numeric code can be cast straight to a member. Values count up implicitly from 0 through UD40
 * at 71, skip to a fixed 82, count on again, and end with a marker one past the last real code.
 */
namespace OBDETO.RC5.Enums {
				[EnumVersion("", "dnp3BinInpTypes", "2.76.69", "mpm/include/commspnts.h", "CYSAVIA (2.76.69)-(11.06.2020)")]
	    public enum dnp3BinInpTypes_v2_76_69
    {
	
					/// <summary>
					/// Each implicit value is its predecessor plus one, starting here at zero;
					/// Grp1On to Grp4On therefore take 16 to 19.
					/// </summary>
					dnp3BinInpClosed= 0,
				dnp3BinInpDummyOn,
				dnp3BinInpRemoteOn,
				dnp3BinInpLockout,
				dnp3BinInpARInitiated,
				dnp3BinInpProtActive,
				dnp3BinInpRCDoorOpen,
				dnp3BinInpRCMFault,
				dnp3BinInpMalf,
				dnp3BinInpWarn,
				dnp3BinInpProtOn,
				dnp3BinInpAROn,
				dnp3BinInpEFOn,
				dnp3BinInpSEFOn,
				dnp3BinInpLLOn,
				dnp3BinInpABROn,
				dnp3BinInpGrp1On,
				dnp3BinInpGrp2On,
				dnp3BinInpGrp3On,
				dnp3BinInpGrp4On,
				dnp3BinInpIOIInput1,
				dnp3BinInpIOIInput2,
				dnp3BinInpIOIInput3,
				dnp3BinInpIOIInput4,
				dnp3BinInpIOIInput5,
				dnp3BinInpIOIInput6,
				dnp3BinInpIOIInput7,
				dnp3BinInpIOIInput8,
				dnp3BinInpIOIInput9,
				dnp3BinInpIOIInput10,
				dnp3BinInpIOIInput11,
				dnp3BinInpIOIInput12,
				/// <summary>
				/// With 32 members before it, UD1 is 32 and UD40 is 71.
				/// </summary>
				dnp3BinInpUD1,
				dnp3BinInpUD2,
				dnp3BinInpUD3,
				dnp3BinInpUD4,
				dnp3BinInpUD5,
				dnp3BinInpUD6,
				dnp3BinInpUD7,
				dnp3BinInpUD8,
				dnp3BinInpUD9,
				dnp3BinInpUD10,
				dnp3BinInpUD11,
				dnp3BinInpUD12,
				dnp3BinInpUD13,
				dnp3BinInpUD14,
				dnp3BinInpUD15,
				dnp3BinInpUD16,
				dnp3BinInpUD17,
				dnp3BinInpUD18,
				dnp3BinInpUD19,
				dnp3BinInpUD20,
				dnp3BinInpUD21,
				dnp3BinInpUD22,
				dnp3BinInpUD23,
				dnp3BinInpUD24,
				dnp3BinInpUD25,
				dnp3BinInpUD26,
				dnp3BinInpUD27,
				dnp3BinInpUD28,
				dnp3BinInpUD29,
				dnp3BinInpUD30,
				dnp3BinInpUD31,
				dnp3BinInpUD32,
				dnp3BinInpUD33,
				dnp3BinInpUD34,
				dnp3BinInpUD35,
				dnp3BinInpUD36,
				dnp3BinInpUD37,
				dnp3BinInpUD38,
				dnp3BinInpUD39,
				dnp3BinInpUD40,
				/// <summary>
				/// Fixed at 82, leaving the codes 72 to 81 unnamed; Open follows as 83.
				/// </summary>
				dnp3BinInpCCVOn=82,
				dnp3BinInpOpen,
				dnp3BinInpOCFlagOn,
				dnp3BinInpEFFlagOn,
				dnp3BinInpSEFFlagOn,
				/// <summary>
				/// Comes after SEFFlagOn at 86, so the run from UVOn to NAPOn covers 87 to 98.
				/// </summary>
				dnp3BinInpUVOn,
				dnp3BinInpOVOn,
				dnp3BinInpVoltProtOn,
				dnp3BinInpUFOn,
				dnp3BinInpOFOn,
				dnp3BinInpFreqProtOn,
				dnp3BinInpVUOn,
				dnp3BinInpCUOn,
				dnp3BinInpBFOn,
				dnp3BinInpLSOn,
				dnp3BinInpNVSOn,
				dnp3BinInpNAPOn,
				/// <summary>
				/// Equals 99, one above NAPOn, and serves as an exclusive bound on the codes; it is
				/// not a count, since ten unnamed values lie below it.
				/// </summary>
				dnp3BinInpTypeLast
	}

}
