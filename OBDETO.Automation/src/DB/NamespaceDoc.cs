namespace OBDETO.Automation.DB
{
  /// <summary>
  /// The library "OBDETO.Automation.DB" wraps database objects to easily handle them with less code.
  /// </summary>
  class NamespaceDoc
  {
  }
}
