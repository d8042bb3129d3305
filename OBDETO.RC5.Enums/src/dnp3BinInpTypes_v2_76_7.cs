/*
 * Assigns a fixed integer to each binary-input point kind in one tagged release of the
 * dnp3BinInpTypes list, so an incoming or stored number maps to a member by casting. Numbering is
 * implicit from 0 to 71, jumps to an explicit 82 after an unnamed gap, and ends with a closing
 * marker whose value is one past the highest code.
 */
namespace OBDETO.RC5.Enums {
				[EnumVersion("", "dnp3BinInpTypes", "2.76.7", "mpm/include/commspnts.h", "CYSAVIA (2.76.7)-(12.12.2019)")]
	    public enum dnp3BinInpTypes_v2_76_7
    {
	
					/// <summary>
					/// The count starts here at zero; ProtOn reaches 10 and ABROn 15 by counting
					/// one per member.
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
				/// <summary>
				/// Twenty members come before it, so IOIInput1 is 20 and IOIInput12 is 31.
				/// </summary>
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
				/// Resetting to 82 keeps Open at 83 and the members after it stable even if earlier
				/// ones change, provided those stay below 82.
				/// </summary>
				dnp3BinInpCCVOn=82,
				dnp3BinInpOpen,
				dnp3BinInpOCFlagOn,
				dnp3BinInpEFFlagOn,
				dnp3BinInpSEFFlagOn,
				dnp3BinInpUVOn,
				dnp3BinInpOVOn,
				dnp3BinInpVoltProtOn,
				dnp3BinInpUFOn,
				dnp3BinInpOFOn,
				dnp3BinInpFreqProtOn,
				dnp3BinInpVUOn,
				dnp3BinInpCUOn,
				/// <summary>
				/// Counting on from UVOn at 87, BFOn lands on 95, LSOn on 96, NVSOn on 97 and NAPOn
				/// on 98.
				/// </summary>
				dnp3BinInpBFOn,
				dnp3BinInpLSOn,
				dnp3BinInpNVSOn,
				dnp3BinInpNAPOn,
				/// <summary>
				/// Set to 99, one past NAPOn, so it marks the end of the codes without counting
				/// them; the gap from 72 to 81 lies below it.
				/// </summary>
				dnp3BinInpTypeLast
	}

}
