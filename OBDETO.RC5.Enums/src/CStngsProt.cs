/*
 * Declares the element-type list as one int-backed enum per version, each tagged with an
 * EnumVersion attribute that records the class name, enum name, version string, header path and
 * one more identifying string. There are no methods or shared state, so the enums are plain
 * declarations. Codes are positional, so one number can name different elements in different
 * versions, and a stored code has to be read with the enum of its own version. In each version
 * elemDirStart and elemDirEnd are aliases that bound an inclusive range of codes, and elemTypeLast
 * is one past the highest regular code.
 */
namespace OBDETO.RC5.Enums
{
  /// <summary>View of enum CStngsProt::elemTypes in version 2.45.0</summary>
  [EnumVersion( "CStngsProt", "elemTypes", "2.45.0",
    "mpm/include/stngsprot.h", "RC02E_Release_2_45")]
  public enum CStngsProt_elemTypes_v2_45_0
  {
    /// <summary>
    /// In this version None is 0, so a zero-initialised field or default(enum) reads as
    /// elemTypeNone; from 2.57.4 on, 0 means elemOF instead.
    /// </summary>
    elemTypeNone    = 0,
    /// <summary>
    /// elemDirStart is an alias of elemOC1, since both are 1, and elemDirEnd closes the range at 21
    /// inclusive. Because two names share one value, Enum.ToString or Enum.GetName on 1 may return
    /// either name.
    /// </summary>
    elemDirStart    = 1,
    elemOC1         = 1,
    elemOC2         = 2,
    elemOC3         = 3,
    elemEF1         = 4,
    elemEF2         = 5,
    elemEF3         = 6,
    /// <summary>
    /// elemAROC_old keeps code 7 while elemAROC is 18, and both names stay at these codes in every
    /// version below, so 7 and 18 must not be merged.
    /// </summary>
    elemAROC_old    = 7,
    elemLLOC        = 8,
    elemLLEF        = 9,
    elemSEF         = 10,
    elemARSEF       = 11,
    elemVU          = 12,
    elemCU          = 13,
    elemUV          = 14,
    elemARUV        = 15,
    elemUF          = 16,
    elemARUF        = 17,
    elemAROC        = 18,
    /// <summary>
    /// Codes 19 to 21 are reserved here, and they still count as part of the
    /// elemDirStart..elemDirEnd range.
    /// </summary>
    elemRsrvd1      = 19,
    elemRsrvd2      = 20,
    elemRsrvd3      = 21,
    /// <summary>
    /// elemDirEnd shares 21 with elemRsrvd3, so the range ends on a reserved slot in this version.
    /// </summary>
    elemDirEnd      = 21,
    /// <summary>
    /// elemVRC at 22 is the first code after the bounded range, and the numbering runs on without a
    /// gap.
    /// </summary>
    elemVRC         = 22,
    elemCLP         = 23,
    elemBF          = 24,
    elemLS          = 25,
    elemABR         = 26,
    elemSD          = 27,
    elemART         = 28,
    /// <summary>
    /// Implicit value 29, elemART's 28 plus one, which is an exclusive upper bound over 0 to 28.
    /// </summary>
    elemTypeLast
  };

  /// <summary>View of enum CStngsProt::elemTypes in version 2.50.0</summary>
  [EnumVersion( "CStngsProt", "elemTypes", "2.50.0",
	"mpm/include/stngsprot.h", "RC02E_Release_2.50E")]
  public enum CStngsProt_elemTypes_v2_50_0
  {
    elemTypeNone    = 0,
    elemDirStart    = 1,
    elemOC1         = 1,
    elemOC2         = 2,
    elemOC3         = 3,
    elemEF1         = 4,
    elemEF2         = 5,
    elemEF3         = 6,
    elemAROC_old    = 7,
    elemLLOC        = 8,
    elemLLEF        = 9,
    elemSEF         = 10,
    elemARSEF       = 11,
    elemVU          = 12,
    elemCU          = 13,
    elemUV          = 14,
    elemARUV        = 15,
    elemUF          = 16,
    elemARUF        = 17,
    elemAROC        = 18,
    /// <summary>
    /// elemOV and elemAROV take 19 and 20, which are reserved in 2.45.0, so a stored 19 means
    /// reserved under 2.45.0 but elemOV here.
    /// </summary>
    elemOV          = 19,
    elemAROV        = 20,
    elemRsrvd1      = 21,
    /// <summary>
    /// elemDirEnd still equals 21, which is now shared with the single remaining reserved slot.
    /// </summary>
    elemDirEnd      = 21,
    elemVRC         = 22,
    elemCLP         = 23,
    elemBF          = 24,
    elemLS          = 25,
    elemABR         = 26,
    elemSD          = 27,
    elemART         = 28,
    /// <summary>
    /// Still 29, because the codes after the range are unchanged from 2.45.0.
    /// </summary>
    elemTypeLast
  };

  /// <summary>View of enum CStngsProt::elemTypes in version 2.57.4</summary>
  [EnumVersion( "CStngsProt", "elemTypes", "2.57.4",
	"mpm/include/stngsprot.h",
	"3f2c168cd997bffad8e0fe3487e49f53a27ebbe6")]
  public enum CStngsProt_elemTypes_v2_57_4
  {
    /// <summary>
    /// None moves to 0x7f, which is 127, because 0 now belongs to elemOF. From here on a check
    /// against literal 0 or default(enum) finds elemOF rather than None, so compare with the member
    /// instead.
    /// </summary>
    elemTypeNone    = 0x7f,
    /// <summary>
    /// The range now starts at 0 together with elemOF, so elemDirStart..elemDirEnd covers 0 to 21,
    /// which is 22 codes.
    /// </summary>
    elemDirStart    = 0,
    elemOF          = 0,
    elemOC1         = 1,
    elemOC2         = 2,
    elemOC3         = 3,
    elemEF1         = 4,
    elemEF2         = 5,
    elemEF3         = 6,
    elemAROC_old    = 7,
    elemLLOC        = 8,
    elemLLEF        = 9,
    elemSEF         = 10,
    elemARSEF       = 11,
    elemVU          = 12,
    elemCU          = 13,
    elemUV          = 14,
    elemARUV        = 15,
    elemUF          = 16,
    elemARUF        = 17,
    elemAROC        = 18,
    elemOV          = 19,
    elemAROV        = 20,
    /// <summary>
    /// elemAROF takes 21, so the last slot of the range is a real element and the alias elemDirEnd
    /// resolves to the same value.
    /// </summary>
    elemAROF        = 21,
    elemDirEnd      = 21,
    elemVRC         = 22,
    elemCLP         = 23,
    elemBF          = 24,
    elemLS          = 25,
    elemABR         = 26,
    elemSD          = 27,
    elemART         = 28,
    /// <summary>
    /// Implicit 29, well below 0x7f, so a bound check of code &lt; elemTypeLast rejects
    /// elemTypeNone.
    /// </summary>
    elemTypeLast
  };

  /// <summary>View of enum CStngsProt::elemTypes in version 2.62.0</summary>
  [EnumVersion( "CStngsProt", "elemTypes", "2.62.0",
	"mpm/include/stngsprot.h",
	"775f583e5de801b71f1d5128843f8d9ae2ac7541")]
  public enum CStngsProt_elemTypes_v2_62_0
  {
    elemTypeNone    = 0x7f,
    elemDirStart    = 0,
    elemOF          = 0,
    elemOC1         = 1,
    elemOC2         = 2,
    elemOC3         = 3,
    elemEF1         = 4,
    elemEF2         = 5,
    elemEF3         = 6,
    elemAROC_old    = 7,
    elemLLOC        = 8,
    elemLLEF        = 9,
    elemSEF         = 10,
    elemARSEF       = 11,
    elemVU          = 12,
    elemCU          = 13,
    elemUV          = 14,
    elemARUV        = 15,
    elemUF          = 16,
    elemARUF        = 17,
    elemAROC        = 18,
    elemOV          = 19,
    elemAROV        = 20,
    elemAROF        = 21,
    elemDirEnd      = 21,
    elemVRC         = 22,
    elemCLP         = 23,
    elemBF          = 24,
    elemLS          = 25,
    elemABR         = 26,
    elemSD          = 27,
    elemART         = 28,
    /// <summary>
    /// elemARLS is appended at 29, which moves elemTypeLast to 30.
    /// </summary>
    elemARLS        = 29,
    elemTypeLast
  };

  /// <summary>View of enum CStngsProt::elemTypes in version 2.67.0</summary>
  [EnumVersion( "CStngsProt", "elemTypes", "2.67.0",
	"mpm/include/stngsprot.h",
	"2e1837675d613037b0691f35aaf109e53355e79d")]
  public enum CStngsProt_elemTypes_v2_67_0
  {
    elemTypeNone    = 0x7f,
    elemDirStart    = 0,
    elemOF          = 0,
    elemOC1         = 1,
    elemOC2         = 2,
    elemOC3         = 3,
    elemEF1         = 4,
    elemEF2         = 5,
    elemEF3         = 6,
    elemAROC_old    = 7,
    elemLLOC        = 8,
    elemLLEF        = 9,
    elemSEF         = 10,
    elemARSEF       = 11,
    elemVU          = 12,
    elemCU          = 13,
    elemUV          = 14,
    elemARUV        = 15,
    elemUF          = 16,
    elemARUF        = 17,
    elemAROC        = 18,
    elemOV          = 19,
    elemAROV        = 20,
    elemAROF        = 21,
    elemDirEnd      = 21,
    elemVRC         = 22,
    elemCLP         = 23,
    elemBF          = 24,
    elemLS          = 25,
    elemABR         = 26,
    elemSD          = 27,
    elemART         = 28,
    elemARLS        = 29,
    /// <summary>
    /// elemCCV at 30 moves elemTypeLast to 31.
    /// </summary>
    elemCCV         = 30,
    elemTypeLast
  };

  /// <summary>View of enum CStngsProt::elemTypes in version 2.75.0</summary>
  [EnumVersion( "CStngsProt", "elemTypes", "2.75.0",
	"mpm/include/stngsprot.h",
    "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
  public enum CStngsProt_elemTypes_v2_75_0
  {
	elemTypeNone    = 0x7f,
	elemDirStart    = 0,
	elemOF          = 0,
	elemOC1         = 1,
	elemOC2         = 2,
	elemOC3         = 3,
	elemEF1         = 4,
	elemEF2         = 5,
	elemEF3         = 6,
	elemAROC_old    = 7,
	elemLLOC        = 8,
	elemLLEF        = 9,
	elemSEF         = 10,
	elemARSEF       = 11,
	elemVU          = 12,
	elemCU          = 13,
	elemUV          = 14,
	elemARUV        = 15,
	elemUF          = 16,
	elemARUF        = 17,
	elemAROC        = 18,
	elemOV          = 19,
	elemAROV        = 20,
	elemAROF        = 21,
	elemDirEnd      = 21,
	elemVRC         = 22,
	elemCLP         = 23,
	elemBF          = 24,
	elemLS          = 25,
	elemABR         = 26,
	elemSD          = 27,
	elemART         = 28,
	elemARLS        = 29,
	elemCCV         = 30,
	/// <summary>
	/// Nine codes, 31 to 39, are appended here, so elemTypeLast becomes 40.
	/// </summary>
	elemNVS         = 31,
	elemNAP         = 32,
	elemARNAP       = 33,
	elemSEC         = 34,
	elemSECGenStngs = 35,
	elemOCID        = 36,
	elemEFID        = 37,
	elemSEFID       = 38,
	elemARSEC       = 39,
	elemTypeLast
  };

  /// <summary>View of enum CStngsProt::elemTypes in version 2.76.40</summary>
  [EnumVersion( "CStngsProt", "elemTypes", "2.76.40",
	"mpm/include/stngsprot.h", "TELCOMMS (2.76.40)-(01.03.2021)")]
  public enum CStngsProt_elemTypes_v2_76_40
  {
	elemTypeNone    = 0x7f,
	elemDirStart    = 0,
	elemOF          = 0,
	elemOC1         = 1,
	elemOC2         = 2,
	elemOC3         = 3,
	elemEF1         = 4,
	elemEF2         = 5,
	elemEF3         = 6,
	elemAROC_old    = 7,
	elemLLOC        = 8,
	elemLLEF        = 9,
	elemSEF         = 10,
	elemARSEF       = 11,
	elemVU          = 12,
	elemCU          = 13,
	elemUV          = 14,
	elemARUV        = 15,
	elemUF          = 16,
	elemARUF        = 17,
	elemAROC        = 18,
	elemOV          = 19,
	elemAROV        = 20,
	elemAROF        = 21,
	elemDirEnd      = 21,
	elemVRC         = 22,
	elemCLP         = 23,
	elemBF          = 24,
	elemLS          = 25,
	elemABR         = 26,
	elemSD          = 27,
	elemART         = 28,
	elemARLS        = 29,
	elemCCV         = 30,
	elemNVS         = 31,
	elemNAP         = 32,
	elemARNAP       = 33,
	elemSEC         = 34,
	elemSECGenStngs = 35,
	elemOCID        = 36,
	elemEFID        = 37,
	elemSEFID       = 38,
	elemARSEC       = 39,
	/// <summary>
	/// elemNSOC at 40 and elemROCOF at 41 give elemTypeLast 42.
	/// </summary>
	elemNSOC        = 40,
	elemROCOF       = 41,
	elemTypeLast
  };

  /// <summary>View of enum CStngsProt::elemTypes in version 2.76.69</summary>
  [EnumVersion( "CStngsProt", "elemTypes", "2.76.69",
	"mpm/include/stngsprot.h", "TELCOMMS (2.76.69)-(11.06.2020)")]
  public enum CStngsProt_elemTypes_v2_76_69
  {
	elemTypeNone    = 0x7f,
	elemDirStart    = 0,
	elemOF          = 0,
	elemOC1         = 1,
	elemOC2         = 2,
	elemOC3         = 3,
	elemEF1         = 4,
	elemEF2         = 5,
	elemEF3         = 6,
	elemAROC_old    = 7,
	elemLLOC        = 8,
	elemLLEF        = 9,
	elemSEF         = 10,
	elemARSEF       = 11,
	elemVU          = 12,
	elemCU          = 13,
	elemUV          = 14,
	elemARUV        = 15,
	elemUF          = 16,
	elemARUF        = 17,
	elemAROC        = 18,
	elemOV          = 19,
	elemAROV        = 20,
	elemAROF        = 21,
	elemDirEnd      = 21,
	elemVRC         = 22,
	elemCLP         = 23,
	elemBF          = 24,
	elemLS          = 25,
	elemABR         = 26,
	elemSD          = 27,
	elemART         = 28,
	elemARLS        = 29,
	elemCCV         = 30,
	elemNVS         = 31,
	elemNAP         = 32,
	elemARNAP       = 33,
	elemSEC         = 34,
	elemSECGenStngs = 35,
	elemOCID        = 36,
	elemEFID        = 37,
	elemSEFID       = 38,
	elemARSEC       = 39,
	/// <summary>
	/// This view ends at elemARSEC, so elemTypeLast is 40, and codes 40 and 41, named in 2.76.40,
	/// have no name here.
	/// </summary>
	elemTypeLast
  };

  /// <summary>View of enum CStngsProt::elemTypes in version 2.77.3</summary>
  [EnumVersion( "CStngsProt", "elemTypes", "2.77.3",
	"mpm/include/stngsprot.h", "TELCOMMS (2.77.3)-(09.04.2021)")]
  public enum CStngsProt_elemTypes_v2_77_3
  {
	elemTypeNone    = 0x7f,
	elemDirStart    = 0,
	elemOF          = 0,
	elemOC1         = 1,
	elemOC2         = 2,
	elemOC3         = 3,
	elemEF1         = 4,
	elemEF2         = 5,
	elemEF3         = 6,
	elemAROC_old    = 7,
	elemLLOC        = 8,
	elemLLEF        = 9,
	elemSEF         = 10,
	elemARSEF       = 11,
	elemVU          = 12,
	elemCU          = 13,
	elemUV          = 14,
	elemARUV        = 15,
	elemUF          = 16,
	elemARUF        = 17,
	elemAROC        = 18,
	elemOV          = 19,
	elemAROV        = 20,
	elemAROF        = 21,
	elemDirEnd      = 21,
	elemVRC         = 22,
	elemCLP         = 23,
	elemBF          = 24,
	elemLS          = 25,
	elemABR         = 26,
	elemSD          = 27,
	elemART         = 28,
	elemARLS        = 29,
	elemCCV         = 30,
	elemNVS         = 31,
	elemNAP         = 32,
	elemARNAP       = 33,
	elemSEC         = 34,
	elemSECGenStngs = 35,
	elemOCID        = 36,
	elemEFID        = 37,
	elemSEFID       = 38,
	elemARSEC       = 39,
	elemNSOC        = 40,
	elemROCOF       = 41,
	/// <summary>
	/// elemHLNSOC at 42 gives elemTypeLast 43, and codes 40 and 41 mean the same as in 2.76.40.
	/// </summary>
	elemHLNSOC      = 42,
	elemTypeLast
  };

  /// <summary>View of enum CStngsProt::elemTypes in version 2.83.1</summary>
  [EnumVersion( "CStngsProt", "elemTypes", "2.83.1",
	"mpm/include/stngsprot.h", "TELCOMMS (2.83.001)-(19.10.2023)")]
  public enum CStngsProt_elemTypes_v2_84_1
  {
	elemTypeNone    = 0x7f,
	elemDirStart    = 0,
	elemOF          = 0,
	elemOC1         = 1,
	elemOC2         = 2,
	elemOC3         = 3,
	elemEF1         = 4,
	elemEF2         = 5,
	elemEF3         = 6,
	elemAROC_old    = 7,
	elemLLOC        = 8,
	elemLLEF        = 9,
	elemSEF         = 10,
	elemARSEF       = 11,
	elemVU          = 12,
	elemCU          = 13,
	elemUV          = 14,
	elemARUV        = 15,
	elemUF          = 16,
	elemARUF        = 17,
	elemAROC        = 18,
	elemOV          = 19,
	elemAROV        = 20,
	elemAROF        = 21,
	elemDirEnd      = 21,
	elemVRC         = 22,
	elemCLP         = 23,
	elemBF          = 24,
	elemLS          = 25,
	elemABR         = 26,
	elemSD          = 27,
	elemART         = 28,
	elemARLS        = 29,
	elemCCV         = 30,
	elemNVS         = 31,
	elemNAP         = 32,
	elemARNAP       = 33,
	elemSEC         = 34,
	elemSECGenStngs = 35,
	elemOCID        = 36,
	elemEFID        = 37,
	elemSEFID       = 38,
	elemARSEC       = 39,
	elemNSOC		= 40,
	elemROCOF		= 41,
	elemHLNSOC		= 42,
	/// <summary>
	/// elemVVS at 43 gives elemTypeLast 44.
	/// </summary>
	elemVVS			= 43,
	elemTypeLast
  };
}
