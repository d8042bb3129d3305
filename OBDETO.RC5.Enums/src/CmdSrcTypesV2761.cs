/*
 * Declares command-source codes for three versions. Each version counts up from cmdSrcAuto at 0.
 * cmdSrcTCI1 comes last as an alias of cmdSrcTCI, which is 4, so it adds no code and
 * cmdSrcTypeLast still equals the number of sources.
 */
namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// cmdSrcTypesからの enum
    /// </summary>
    [EnumVersion("", "cmdSrcTypes", "2.76.35",
                  "mpm/include/rclogs.h",
                  "CYSAVIA (2.76.35)-(02.09.2020)")]
    public enum cmdSrcTypes_v2_76_35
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
        /// <summary>
        /// cmdSrcVIOM takes 11 here, which makes cmdSrcTypeLast 12.
        /// </summary>
        cmdSrcVIOM,
        cmdSrcTypeLast,        
        /// <summary>
        /// Its explicit value resets the implicit counter, so a member added after it would get 5
        /// and not 13.
        /// </summary>
        cmdSrcTCI1 = cmdSrcTCI
    }

    /// <summary>
    /// cmdSrcTypes_v2_76_69
    /// </summary>
    [EnumVersion("", "cmdSrcTypes", "2.76.69",
                  "mpm/include/rclogs.h",
                  "CYSAVIA (2.76.69)-(11.06.2020)")]
    public enum cmdSrcTypes_v2_76_69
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
        /// <summary>
        /// With no cmdSrcVIOM in this version, cmdSrcTypeLast is 11. Code 11 is the end marker here
        /// but cmdSrcVIOM in 2.76.35 and 2.77.3.
        /// </summary>
        cmdSrcTypeLast,
        cmdSrcTCI1 = cmdSrcTCI
    }

    /// <summary>
    /// cmdSrcTypes_v2_77_3
    /// </summary>
    [EnumVersion("", "cmdSrcTypes", "2.77.3",
                  "mpm/include/rclogs.h",
                  "CYSAVIA (2.77.3)-(09.04.2021)")]
    public enum cmdSrcTypes_v2_77_3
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
        /// <summary>
        /// cmdSrcVIOM is back at 11, as in 2.76.35, so cmdSrcTypeLast is 12.
        /// </summary>
        cmdSrcVIOM,
        cmdSrcTypeLast,
        cmdSrcTCI1 = cmdSrcTCI
    }
}
