/*
 * Defines two record-type codes, rcrdFltProf = 0 and rcrdFltLocType = 1, tagged with EnumVersion
 * metadata naming the source header and version.
 */
using OBDETO.RC5.Enums.Versions;

namespace OBDETO.RC5.Enums
{
    /// <summary>
    /// checked 25.02.2025  23:07
    /// </summary>
    [EnumVersion("CLogFltProfRecordEx", "logRcrdType",
        "2.45.0", "rccomms/logex.h", "RC02E_Release_2_45")]
    public enum CLogFltProfRecordEx_logRcrdType
    {
        rcrdFltProf = 0,
        rcrdFltLocType
    };
}
