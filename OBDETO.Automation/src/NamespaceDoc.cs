namespace OBDETO.Automation
{
    /// <summary>
    /// The library "OBDETO.Automation" implements macros and interfaces
    /// </summary>
    class NamespaceDoc
    {
    }
}
