namespace OBDETO.UI.EnergyMeter
{
    /// <summary>
    /// The columns of a row of the energy meter slot table that the slot editor captions: the
    /// block the slot belongs to and the slot (schedule) name.
    /// </summary>
    internal interface IEMBlockAlias
    {
        string BlockName { get; }
        string Name { get; }
    }

    /// <summary>
    /// A row of a table whose cells may span several columns: spans are keyed by the row's id
    /// (the table's "RowId" column).
    /// </summary>
    internal class vSpanRow
    {
        public int RowId { get; set; }
    }
}
