/*
 * Lists the binary input point types as an enum whose members take consecutive values from zero in
 * declaration order, with an attribute that records the header file and version string it matches.
 */
namespace OBDETO.RC5.Enums {
	/// <summary>
	/// enum commsPntBinInpTypes
	/// </summary>
	[EnumVersion("", "commsPntBinInpTypes", "2.74.0", "mpm/include/commspnts.h", "4a6bbabb1dbdc93f31bdb50f6be3b9a1b8f58a44")]
	public enum commsPntBinInpTypes_v2_74_0 {
		/// <summary>
		/// No member has an explicit value, so each value is its position from zero, and inserting
		/// or reordering a member shifts every later value.
		/// </summary>
		commsPntBinInpClosed,
		commsPntBinInpDummyOn,
		commsPntBinInpRemoteOn,
		commsPntBinInpLockout,
		commsPntBinInpARInitiated,
		commsPntBinInpProtActive,
		commsPntBinInpRCDoorOpen,
		commsPntBinInpRCMFault,
		commsPntBinInpMalf,
		commsPntBinInpWarn,
		commsPntBinInpProtOn,
		commsPntBinInpAROn,
		commsPntBinInpEFOn,
		commsPntBinInpSEFOn,
		commsPntBinInpLLOn,
		commsPntBinInpABROn,
		commsPntBinInpGrp1On,
		commsPntBinInpGrp2On,
		commsPntBinInpGrp3On,
		commsPntBinInpGrp4On,
		/// <summary>
		/// The twelve input entries run from 20 to 31.
		/// </summary>
		commsPntBinInpIOIInput1,
		commsPntBinInpIOIInput2,
		commsPntBinInpIOIInput3,
		commsPntBinInpIOIInput4,
		commsPntBinInpIOIInput5,
		commsPntBinInpIOIInput6,
		commsPntBinInpIOIInput7,
		commsPntBinInpIOIInput8,
		commsPntBinInpIOIInput9,
		commsPntBinInpIOIInput10,
		commsPntBinInpIOIInput11,
		commsPntBinInpIOIInput12,
		/// <summary>
		/// The fifty entries here run from 32 (UD1) to 81 (UD50).
		/// </summary>
		commsPntBinInpUD1,
		commsPntBinInpUD2,
		commsPntBinInpUD3,
		commsPntBinInpUD4,
		commsPntBinInpUD5,
		commsPntBinInpUD6,
		commsPntBinInpUD7,
		commsPntBinInpUD8,
		commsPntBinInpUD9,
		commsPntBinInpUD10,
		commsPntBinInpUD11,
		commsPntBinInpUD12,
		commsPntBinInpUD13,
		commsPntBinInpUD14,
		commsPntBinInpUD15,
		commsPntBinInpUD16,
		commsPntBinInpUD17,
		commsPntBinInpUD18,
		commsPntBinInpUD19,
		commsPntBinInpUD20,
		commsPntBinInpUD21,
		commsPntBinInpUD22,
		commsPntBinInpUD23,
		commsPntBinInpUD24,
		commsPntBinInpUD25,
		commsPntBinInpUD26,
		commsPntBinInpUD27,
		commsPntBinInpUD28,
		commsPntBinInpUD29,
		commsPntBinInpUD30,
		commsPntBinInpUD31,
		commsPntBinInpUD32,
		commsPntBinInpUD33,
		commsPntBinInpUD34,
		commsPntBinInpUD35,
		commsPntBinInpUD36,
		commsPntBinInpUD37,
		commsPntBinInpUD38,
		commsPntBinInpUD39,
		commsPntBinInpUD40,
		commsPntBinInpUD41,
		commsPntBinInpUD42,
		commsPntBinInpUD43,
		commsPntBinInpUD44,
		commsPntBinInpUD45,
		commsPntBinInpUD46,
		commsPntBinInpUD47,
		commsPntBinInpUD48,
		commsPntBinInpUD49,
		commsPntBinInpUD50,
		/// <summary>
		/// These two follow the numbered runs at 82 and 83, so adding to either run moves them.
		/// </summary>
		commsPntBinInpCCVOn,
		commsPntBinInpOpen,
		/// <summary>
		/// Its value, 84, equals the number of entries before it.
		/// </summary>
		commsPntBinInpTypeLast
	}
}
