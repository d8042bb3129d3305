
/*
 * Indexes the four VVS settings value slots plus P and M groups; the P members are aliased
 * explicitly instead of by implicit numbering.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsProtVVS", "valTypes", "2.83.1", "mpm/include/stngsprot.h",
        "TELCOMMS (2.83.001)-(19.10.2023)")]
    public enum CStngsProtVVS_valTypes
    {
        valMode        = 0,
        valUmin,
        valVoltAngle,
        valTrec,
        valTypeLast,
        valModeP       = valMode,
        valUminP       = valUmin,
        valVoltAngleP  = valVoltAngle,
        valTrecP       = valTrec,
        /// <summary>
        /// Each M value is its base slot plus 4, for example valTrecM = 3 + 4 = 7, so
        /// valTypeLastAll is 8.
        /// </summary>
        valModeM       = valMode       + valTypeLast,
        valUminM       = valUmin       + valTypeLast,
        valVoltAngleM  = valVoltAngle  + valTypeLast,
        valTrecM       = valTrec       + valTypeLast,
        valTypeLastAll = valTypeLast   + valTypeLast,
    }
}
