using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OBDETO.Legacy.CM15
{
  /// <summary>
  /// Log of CM15-Reconnects
  /// </summary>
  [Serializable]
  public sealed class ConnLogCM15
  {
    #region .ctors
    public ConnLogCM15()
    { }

    #endregion .ctors
    /// <summary>
    /// Id - log string identifier
    /// i.e. "idCM15-1234"
    /// </summary>
    [XmlAttribute]
    public string Id { get; set; }

    /// <summary>
    /// Time of latest log record
    /// </summary>
    [XmlAttribute]
    public DateTime Time { get; set; }

    /// <summary>
    /// Leaves the Time attribute out of the XML while it still holds DateTime.MinValue, the default
    /// for an unset value.
    /// </summary>
    public bool ShouldSerializeTime()
    {
      return Time != DateTime.MinValue;
    }
    /// <summary>
    /// Set of the log records
    /// </summary>
    [XmlArray]
    [XmlArrayItem("i")]
    public List<ConnLogRecCM15> Records { get; set; }

    /// <summary>
    /// A null list and an empty list count as the same, so neither writes a Records element.
    /// </summary>
    public bool IsEmpty
    {
      get { return Records == null || Records.Count == 0; }
    }

    public bool ShouldSerializeRecords()
    {
      return !IsEmpty;
    }
  }
}
