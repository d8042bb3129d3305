/*
 * Command-source codes for 2.45.0, from cmdSrcAuto at 0 through cmdSrcSim at 10, with
 * cmdSrcTypeLast at 11. cmdSrcTypes_LastVer reads most of its values from here, so reordering this
 * enum changes them too.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// cmdSrcTypesからの enum
    /// </summary>
    [EnumVersion("", "cmdSrcTypes", "2.45.0",
                  "mpm/include/rclogs.h",
                  "RC02E_Release_2_45")]
    public enum cmdSrcTypes_v2_45_0
    {
        cmdSrcAuto,
        cmdSrcMMI,
        cmdSrcIOI,
        cmdSrcPCI,
        cmdSrcTCI,
        cmdSrcTDI,
        cmdSrcManual,
        cmdSrcUndef,
        cmdSrcAGT,
        cmdSrcRTC,
        cmdSrcSim,
        cmdSrcTypeLast,        
        cmdSrcTCI1 = cmdSrcTCI
    }
}
