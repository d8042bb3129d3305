/*
 * Takes every value from another enum. The members shared since 2.45.0 come from
 * cmdSrcTypes_v2_45_0, while cmdSrcVIOM (11) and cmdSrcTypeLast (12) come from
 * cmdSrcTypes_v2_77_3, the type named in EnumLastVersion.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// cmdSrcTypes last version
    /// </summary>
    [EnumLastVersion(typeof(cmdSrcTypes_v2_77_3))]
    public enum cmdSrcTypes_LastVer
    {
        cmdSrcAuto = cmdSrcTypes_v2_45_0.cmdSrcAuto,
        cmdSrcMMI = cmdSrcTypes_v2_45_0.cmdSrcMMI,
        cmdSrcIOI = cmdSrcTypes_v2_45_0.cmdSrcIOI,
        cmdSrcPCI = cmdSrcTypes_v2_45_0.cmdSrcPCI,
        cmdSrcTCI = cmdSrcTypes_v2_45_0.cmdSrcTCI,
        cmdSrcTDI = cmdSrcTypes_v2_45_0.cmdSrcTDI,
        cmdSrcManual = cmdSrcTypes_v2_45_0.cmdSrcManual,
        cmdSrcUndef = cmdSrcTypes_v2_45_0.cmdSrcUndef,
        cmdSrcAGT = cmdSrcTypes_v2_45_0.cmdSrcAGT,
        cmdSrcRTC = cmdSrcTypes_v2_45_0.cmdSrcRTC,
        cmdSrcSim = cmdSrcTypes_v2_45_0.cmdSrcSim,
        cmdSrcVIOM = cmdSrcTypes_v2_77_3.cmdSrcVIOM,
        /// <summary>
        /// Taken from 2.77.3 and not from 2.45.0, where cmdSrcTypeLast is 11, because slot 11
        /// belongs to cmdSrcVIOM here.
        /// </summary>
        cmdSrcTypeLast = cmdSrcTypes_v2_77_3.cmdSrcTypeLast,        
        cmdSrcTCI1 = cmdSrcTypes_v2_45_0.cmdSrcTCI1,
    }
}
