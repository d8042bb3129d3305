namespace OBDETO.CM15.Settings.UDDG
{
    /// <summary>
    /// Exported members of a UDDG scheme slot, as the Metabase names them (see CMUddgExportNode).
    /// </summary>
    internal class SchemeExport
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Exported members of a UDDG scheme group slot: the commands that run the scheme.
    /// </summary>
    internal class SchemeGroup
    {
        public string Commands { get; set; }
    }
}
