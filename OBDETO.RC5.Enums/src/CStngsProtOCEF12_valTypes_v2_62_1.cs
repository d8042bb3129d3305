/*
 * Assigns fixed integer codes to the CStngsProtOCEF12 settings values as one enum with three sets
 * of names. The plain names and the P-suffixed names share 640 to 687, so each P name is an alias
 * of the plain name with the same stem. The M-suffixed names repeat the same stems from 688 to 735
 * at a fixed offset of 48. valTypeLast and valTypeLastAll each sit one past the end of their
 * range.
 */
namespace OBDETO.RC5.Enums
{
   [EnumVersion("CStngsProtOCEF12","valTypes", "2.62.1","mpm/include/stngsprot.h","5ec644a578bc24a5b6aa8235d024f3037ed97c1c")]
   /// <summary>
   /// Version 2.62.1
   /// mpm/include/stngsprot.h, 5ec644a578bc24a5b6aa8235d024f3037ed97c1c
   /// </summary>
   public enum CStngsProtOCEF12_valTypes_v2_62_1
   {
      /// <summary>
      /// The base codes run from 640 with no gaps. A code's offset from 640 is its position, for
      /// example valTELA_Ip is 650, offset 10.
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
      /// <summary>
      /// valMode takes code 684, and the three reserved names fill 685 to 687, keeping the base
      /// range at 48 entries. Values are explicit, so inserting a name here would not shift later
      /// codes on its own.
      /// </summary>
      valMode = 684,
      valRsrvd1 = 685,
      valRsrvd2 = 686,
      valRsrvd3 = 687,
      /// <summary>
      /// One past the last base code (687 + 1 = 688), so a code c is in the base range when 640
      /// &lt;= c &lt; 688. It shares the value 688 with valTCCTypeM.
      /// </summary>
      valTypeLast = 688,

      /// <summary>
      /// Each P name has the same value as the plain name with its stem, for example valModeP ==
      /// valMode == 684. Because enum members may share a value, ToString or Enum.GetName on such a
      /// code can return either name, so name lookups should not depend on which alias comes back.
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
      valRsrvd1P = 685,
      valRsrvd2P = 686,
      valRsrvd3P = 687,

      /// <summary>
      /// For any stem, M = P + 48, where 48 is valTypeLast - 640. For example, valModeP is 684, and
      /// 684 + 48 = 732, which is valModeM. Likewise valLibTCC_IpP 642 maps to valLibTCC_IpM 690.
      /// </summary>
      valTCCTypeM = 688,
      valLibTCC_IasM = 689,
      valLibTCC_IpM = 690,
      valLibTCC_TmaxM = 691,
      valLibTCC_TminM = 692,
      valLibTCC_TmM = 693,
      valLibTCC_TaM = 694,
      valLibTCC_TresM = 695,
      valTD_IpM = 696,
      valTD_TtM = 697,
      valTELA_IpM = 698,
      valTELA_TmaxM = 699,
      valTELA_TminM = 700,
      valTELA_NumSectsM = 701,
      valTELA_SectArrayM = 702,
      valTELI_IpM = 703,
      valTELI_TmaxM = 704,
      valTELI_TminM = 705,
      valTELI_NumSectsM = 706,
      valTELI_SectArrayM = 707,
      valObdetoTELA_iIminM = 708,
      valObdetoTELA_bCoordWithFuseM = 709,
      valObdetoTELA_fTmaxM = 710,
      valObdetoTELA_fTcoordM = 711,
      valObdetoTELA_fIcoordM = 712,
      valObdetoTELA_fTminM = 713,
      valObdetoTELI_iNumSectionsM = 714,
      valObdetoTELI_iI0M = 715,
      valObdetoTELI_iI1M = 716,
      valObdetoTELI_iI2M = 717,
      valObdetoTELI_iI3M = 718,
      valObdetoTELI_fT0M = 719,
      valObdetoTELI_fT1M = 720,
      valObdetoTELI_fT2M = 721,
      valObdetoTELI_fT3M = 722,
      valObdetoTELI_fN0M = 723,
      valObdetoTELI_fN1M = 724,
      valObdetoTELI_fN2M = 725,
      valObdetoTELI_fIp0M = 726,
      valObdetoTELI_fIp1M = 727,
      valObdetoTELI_fIp2M = 728,
      valObdetoTELI_fTm0M = 729,
      valObdetoTELI_fTm1M = 730,
      valObdetoTELI_fTm2M = 731,
      valModeM = 732,
      valRsrvd1M = 733,
      valRsrvd2M = 734,
      valRsrvd3M = 735,
      /// <summary>
      /// One past the last M code (735 + 1 = 736, or 688 + 48), so M codes satisfy 688 &lt;= c &lt;
      /// 736. The enum holds 96 distinct codes in all, 640 to 735.
      /// </summary>
      valTypeLastAll = 736
   }
}
