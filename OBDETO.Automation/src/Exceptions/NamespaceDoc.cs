namespace OBDETO.Automation.Exceptions
{
  /// <summary>
  /// The library "OBDETO.Automation.Exceptions" contains automation exceptions.
  /// </summary>
  class NamespaceDoc
  {
  }
}
