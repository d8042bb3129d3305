
/*
 * Indexes the value slots of the SD settings block per header revision, with LastVer repeating the
 * 2.72.3 list.
 */
namespace OBDETO.RC5.Enums
{
    [EnumLastVersion(typeof(CStngsProtSD_valTypes_v2_72_3))]
    public enum CStngsProtSD_valTypes_LastVer
    {
        valMode  = 0,
        valSourceThresholdVoltage,
        valTypeLast
    }
    
    [EnumVersion("CStngsProtSD", "valTypes", "2.45.0", "mpm/include/stngsprot.h", 
        "RC02E_Release_2_45")]
    public enum CStngsProtSD_valTypes_v2_45_0
    {
        /// <summary>
        /// In 2.45.0 valTypeLast is 1; adding valSourceThresholdVoltage at 1 in 2.72.3 moves it to
        /// 2.
        /// </summary>
        valMode = 0,
        valTypeLast
    }

    [EnumVersion("CStngsProtSD", "valTypes", "2.72.3", "mpm/include/stngsprot.h", 
        "9cc9fa86b2da3fdb0ba81569b5d7f94602db124c")]
    public enum CStngsProtSD_valTypes_v2_72_3
    {
        valMode  = 0,
        valSourceThresholdVoltage,
        valTypeLast
    }
}
