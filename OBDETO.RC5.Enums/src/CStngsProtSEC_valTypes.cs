
/*
 * Indexes the three named value slots of the SEC settings block.
 */
namespace OBDETO.RC5.Enums
{
    [EnumVersion("CStngsProtSEC", "valTypes", "2.75.0", "mpm/include/stngsprot.h",
        "ae2702958ae41afdd5703d5fbfcd9d6946613361")]
    public enum CStngsProtSEC_valTypes
    {
        valResetFlagsByTrip = 0,
        valResetFlagsByTimer,
        valFlagTr,
        /// <summary>
        /// Set explicitly to 4, which leaves index 3 without a name.
        /// </summary>
        valTypeLast = 4,
    }
}
