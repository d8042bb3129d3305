/*
 * Assigns an int value to each general system setting. No member here has an EnumItemVersion
 * attribute, and values follow position from LdProfStep at 0.
 */
using System.Xml.Serialization;

namespace OBDETO.RC5.Enums.Fixup
{
    public enum eDP_SysIDC
    {
        /// <summary>
        /// General System data
        /// </summary>
        LdProfStep, //0

        AGTenable,
        SummerWeekendGrpN,
        SummerWorkingDaysGrpN,
        WinterWeekendGrpN,
        WinterWorkingDaysGrpN,
        SummerStart,
        SummerEnd,
        WeekendStart,  
        WeekendEnd,
        OscSampleRate, //10

        /// <summary>
        /// The explicit 12 leaves 11 unused after OscSampleRate (10); the members after it count on
        /// to TpostFault at 29.
        /// </summary>
        LdProfStepIdx = 12,  //12

        SwellMode,  //on/off
        SwellTd,
        SwellTr,
        SwellUp,

        SagMode,    //on/off
        SagTd,
        SagTr,
        SagUp,

        SwellTlim, //21
        SagTlim, 

        ModeClosed, //23
        Td,
        ModeTimer,
        Tr, 

        TpreFault, //27
        TFault,
        TpostFault,
    }
}
