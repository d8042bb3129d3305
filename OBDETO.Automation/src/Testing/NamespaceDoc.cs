namespace OBDETO.Automation.Testing
{
    /// <summary>
    /// To test connection log entries.
    /// </summary>
    class NamespaceDoc
    {
    }
}
