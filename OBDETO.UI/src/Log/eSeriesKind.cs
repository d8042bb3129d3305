namespace OBDETO.UI.Log
{
    /// <summary>
    /// How a log column is drawn on the chart: a line of values, steps of an enumeration, an on/off
    /// strip, or a group that holds other series on one pane.
    /// </summary>
    public enum eSeriesKind
    {
        Analog,
        Enum,
        Binary,
        Float,
        Group,
    }
}
