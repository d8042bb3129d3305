/*
 * Assigns fixed integer codes to the CStngsProtOCEF12 settings values as one enum with three sets
 * of names. The plain and P-suffixed names share 640 to 689, so each P name is an alias of the
 * plain name with the same stem. The M-suffixed names repeat every stem from 690 to 739. Each
 * range here holds 50 entries, so the offset between a P code and its M twin is 50. valTypeLast
 * and valTypeLastAll mark one past the end of each range.
 */
namespace OBDETO.RC5.Enums
{
   [EnumVersion("CStngsProtOCEF12","valTypes", "2.75.73","mpm/include/stngsprot.h","TELCOMMS (2.75.073)-(17.04.2023)")]
   /// <summary>
   /// Version 2.75.73
   /// mpm/include/stngsprot.h, TELCOMMS (2.75.073)-(17.04.2023)
   /// </summary>
   public enum CStngsProtOCEF12_valTypes_v2_75_73
   {
      /// <summary>
      /// The base codes run from 640 with no gaps. A code's offset from 640 is its position, for
      /// example valObdetoTELI_iI0 is 667, offset 27.
      /// </summary>
      valTCCType = 640,
      valLibTCC_Ias = 641,
      valLibTCC_Ip = 642,
      valLibTCC_Tmax = 643,
      valLibTCC_Tmin = 644,
      valLibTCC_Tm = 645,
      valLibTCC_Ta = 646,
      valLibTCC_Tres = 647,
      valTD_Ip = 648,
      valTD_Tt = 649,
      valTELA_Ip = 650,
      valTELA_Tmax = 651,
      valTELA_Tmin = 652,
      valTELA_NumSects = 653,
      valTELA_SectArray = 654,
      valTELI_Ip = 655,
      valTELI_Tmax = 656,
      valTELI_Tmin = 657,
      valTELI_NumSects = 658,
      valTELI_SectArray = 659,
      valObdetoTELA_iImin = 660,
      valObdetoTELA_bCoordWithFuse = 661,
      valObdetoTELA_fTmax = 662,
      valObdetoTELA_fTcoord = 663,
      valObdetoTELA_fIcoord = 664,
      valObdetoTELA_fTmin = 665,
      valObdetoTELI_iNumSections = 666,
      valObdetoTELI_iI0 = 667,
      valObdetoTELI_iI1 = 668,
      valObdetoTELI_iI2 = 669,
      valObdetoTELI_iI3 = 670,
      valObdetoTELI_fT0 = 671,
      valObdetoTELI_fT1 = 672,
      valObdetoTELI_fT2 = 673,
      valObdetoTELI_fT3 = 674,
      valObdetoTELI_fN0 = 675,
      valObdetoTELI_fN1 = 676,
      valObdetoTELI_fN2 = 677,
      valObdetoTELI_fIp0 = 678,
      valObdetoTELI_fIp1 = 679,
      valObdetoTELI_fIp2 = 680,
      valObdetoTELI_fTm0 = 681,
      valObdetoTELI_fTm1 = 682,
      valObdetoTELI_fTm2 = 683,
      valMode = 684,
      valFltIdentType = 685,
      valAt = 686,
      valOCRMode = 687,
      /// <summary>
      /// valEFBM and valOCBM extend the base range to 689, giving it 50 entries. Because every
      /// value is explicit, valTypeLast and each M code carry numbers that allow for these two
      /// names.
      /// </summary>
      valEFBM = 688,
      valOCBM = 689,
      /// <summary>
      /// One past the last base code (689 + 1 = 690), so a code c is in the base range when 640
      /// &lt;= c &lt; 690. It shares 690 with valTCCTypeM.
      /// </summary>
      valTypeLast = 690,

      /// <summary>
      /// Each P name has the value of the plain name with the same stem, so valEFBMP == valEFBM ==
      /// 688. ToString or Enum.GetName on a shared value may return any of its names, so code
      /// mapping codes to names should not rely on a particular alias.
      /// </summary>
      valTCCTypeP = 640,
      valLibTCC_IasP = 641,
      valLibTCC_IpP = 642,
      valLibTCC_TmaxP = 643,
      valLibTCC_TminP = 644,
      valLibTCC_TmP = 645,
      valLibTCC_TaP = 646,
      valLibTCC_TresP = 647,
      valTD_IpP = 648,
      valTD_TtP = 649,
      valTELA_IpP = 650,
      valTELA_TmaxP = 651,
      valTELA_TminP = 652,
      valTELA_NumSectsP = 653,
      valTELA_SectArrayP = 654,
      valTELI_IpP = 655,
      valTELI_TmaxP = 656,
      valTELI_TminP = 657,
      valTELI_NumSectsP = 658,
      valTELI_SectArrayP = 659,
      valObdetoTELA_iIminP = 660,
      valObdetoTELA_bCoordWithFuseP = 661,
      valObdetoTELA_fTmaxP = 662,
      valObdetoTELA_fTcoordP = 663,
      valObdetoTELA_fIcoordP = 664,
      valObdetoTELA_fTminP = 665,
      valObdetoTELI_iNumSectionsP = 666,
      valObdetoTELI_iI0P = 667,
      valObdetoTELI_iI1P = 668,
      valObdetoTELI_iI2P = 669,
      valObdetoTELI_iI3P = 670,
      valObdetoTELI_fT0P = 671,
      valObdetoTELI_fT1P = 672,
      valObdetoTELI_fT2P = 673,
      valObdetoTELI_fT3P = 674,
      valObdetoTELI_fN0P = 675,
      valObdetoTELI_fN1P = 676,
      valObdetoTELI_fN2P = 677,
      valObdetoTELI_fIp0P = 678,
      valObdetoTELI_fIp1P = 679,
      valObdetoTELI_fIp2P = 680,
      valObdetoTELI_fTm0P = 681,
      valObdetoTELI_fTm1P = 682,
      valObdetoTELI_fTm2P = 683,
      valModeP = 684,
      valFltIdentTypeP = 685,
      valAtP = 686,
      valOCRModeP = 687,
      valEFBMP = 688,
      valOCBMP = 689,

      /// <summary>
      /// For any stem, M = P + 50, where 50 is valTypeLast - 640. For example, valObdetoTELI_fT2P
      /// is 673, and 673 + 50 = 723, which is valObdetoTELI_fT2M. Any conversion written with a
      /// fixed 48 gives the wrong name here.
      /// </summary>
      valTCCTypeM = 690,
      valLibTCC_IasM = 691,
      valLibTCC_IpM = 692,
      valLibTCC_TmaxM = 693,
      valLibTCC_TminM = 694,
      valLibTCC_TmM = 695,
      valLibTCC_TaM = 696,
      valLibTCC_TresM = 697,
      valTD_IpM = 698,
      valTD_TtM = 699,
      valTELA_IpM = 700,
      valTELA_TmaxM = 701,
      valTELA_TminM = 702,
      valTELA_NumSectsM = 703,
      valTELA_SectArrayM = 704,
      valTELI_IpM = 705,
      valTELI_TmaxM = 706,
      valTELI_TminM = 707,
      valTELI_NumSectsM = 708,
      valTELI_SectArrayM = 709,
      valObdetoTELA_iIminM = 710,
      valObdetoTELA_bCoordWithFuseM = 711,
      valObdetoTELA_fTmaxM = 712,
      valObdetoTELA_fTcoordM = 713,
      valObdetoTELA_fIcoordM = 714,
      valObdetoTELA_fTminM = 715,
      valObdetoTELI_iNumSectionsM = 716,
      valObdetoTELI_iI0M = 717,
      valObdetoTELI_iI1M = 718,
      valObdetoTELI_iI2M = 719,
      valObdetoTELI_iI3M = 720,
      valObdetoTELI_fT0M = 721,
      valObdetoTELI_fT1M = 722,
      valObdetoTELI_fT2M = 723,
      valObdetoTELI_fT3M = 724,
      valObdetoTELI_fN0M = 725,
      valObdetoTELI_fN1M = 726,
      valObdetoTELI_fN2M = 727,
      valObdetoTELI_fIp0M = 728,
      valObdetoTELI_fIp1M = 729,
      valObdetoTELI_fIp2M = 730,
      valObdetoTELI_fTm0M = 731,
      valObdetoTELI_fTm1M = 732,
      valObdetoTELI_fTm2M = 733,
      valModeM = 734,
      valFltIdentTypeM = 735,
      valAtM = 736,
      valOCRModeM = 737,
      /// <summary>
      /// The last two M codes follow the same rule: valEFBMP 688 + 50 = 738 and valOCBMP 689 + 50 =
      /// 739.
      /// </summary>
      valEFBMM = 738,
      valOCBMM = 739,
      /// <summary>
      /// One past the last M code (739 + 1 = 740, or 690 + 50), so M codes satisfy 690 &lt;= c &lt;
      /// 740. The enum spans 100 distinct codes, 640 to 739.
      /// </summary>
      valTypeLastAll = 740
   }
}
