namespace OBDETO.CM15.Logs
{
    /// <summary>
    /// Parameter kind of a change message (Msg.Param) of the energy meter change log
    /// </summary>
    internal enum eParam
    {
        OneNumericParam = 0,
        /// <summary>An event without a setting: only the message is shown</summary>
        NoParams = 1,
        OneStringParam = 2,
        TwoStringParams = 3,
    }

    /// <summary>
    /// Reason of a CM15 setting change (Msg.Param of the change log): only changes made by a switch,
    /// a function or from a working set name a setting.
    /// </summary>
    internal enum eChangeReason_cm15
    {
        EMSetting = 0,
        Event = 1,
        SWITCH = 2,
        FUNCTION = 3,
        FROM_WORKSET = 4,
    }

    /// <summary>
    /// Event codes of the energy meter change log that the reader handles itself
    /// </summary>
    internal enum eChangeLogEvent
    {
        /// <summary>Unknown event: its message shows the raw event code</summary>
        Unknown = 0,
    }

    /// <summary>
    /// DS that a fault profile column member maps to: a measurand (DP = measurand index) or a
    /// protection signal (DP = signal index).
    /// </summary>
    internal enum eDSMappingNodeType
    {
        Measurand = 1,
        Signal = 2,
    }

    /// <summary>
    /// IEC 104 configuration word of PSG (ValFld_t): four 8-bit fields, field 0 in the lowest byte.
    /// </summary>
    internal static class Iec104CfgFld
    {
        public const int FIELD_COUNT = 4;

        /// <summary>
        /// Index of the first field that differs, -1 when the words are equal
        /// </summary>
        public static int GetChangedIndex(uint oldV, uint newV)
        {
            for (int i = 0; i < FIELD_COUNT; i++)
                if (GetValue(oldV, i) != GetValue(newV, i))
                    return i;
            return -1;
        }

        /// <summary>
        /// Value of the field, null for an index out of 0..3
        /// </summary>
        public static uint? GetValue(uint v, int idx)
        {
            if (idx < 0 || idx >= FIELD_COUNT)
                return null;
            return (v >> (idx * 8)) & 0xFF;
        }
    }
}
