using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.Data
{
  /// <summary>
  /// Информация о чтении журнала
  /// </summary>
  [Serializable]
  public class JournalReadInfo
  {
    /// <summary>
    /// New records summed over every Add call. This count is not serialized.
    /// </summary>
    int _newRecCount;

    public JournalReadInfo() { }

    public JournalReadInfo(eWellknownObjects logType, uint lastRecId, DateTime? lastRecTime, int newRecCnt, uint lastRecGn = 0)
    {
      LogType = logType;
      LastRecId = lastRecId;
      LastRecGn = lastRecGn;
      LastRecTime = lastRecTime;
      _newRecCount = newRecCnt;
    }
    public void Add(uint lastRecId, DateTime? lastRecTime, int newRecCnt, uint lastRecGn = 0, bool forceSave = false)
    {
      // Advances only when the id or the GN grows, unless forceSave is set. Either one growing
      // moves all three last-record values, and the previous ones are kept. The new-record count
      // is added in every case.
      if (forceSave || lastRecId > LastRecId || lastRecGn > LastRecGn)
      {
        PrevLastRecId = LastRecId;
        PrevLastRecGn = LastRecGn;
        PrevLastRecTime = LastRecTime;
        LastRecId = lastRecId;
        LastRecGn = lastRecGn;
        LastRecTime = lastRecTime;
      }
      _newRecCount += newRecCnt;
    }
    /// <summary>
    /// Тип читаемого журнала
    /// </summary>
    [XmlAttribute("LogType")]
    public eWellknownObjects LogType { get; set; }
    /// <summary>
    /// Id последней прочитанной записи
    /// </summary>
    [XmlAttribute("LastRecId")]
    public uint LastRecId { get; set; }
    /// <summary>
    /// ГН последней прочитанной записи
    /// </summary>
    [XmlAttribute("LastRecGn")]
    public uint LastRecGn { get; set; }
    /// <summary>
    /// Time of the last read record. Null if it is unknown.
    /// </summary>
    [XmlElement("LastRecTime")]
    public DateTime? LastRecTime { get; set; }
    /// <summary>
    /// Zero or a negative count is reported as null, meaning no new records.
    /// </summary>
    [XmlIgnore]
    public int? NewRecordCount { get { return _newRecCount > 0 ? _newRecCount : (int?)null; } }
    /// <summary>
    /// задать количество записей извне - только для комбинированных с истории и его в т.ч.!!!
    /// </summary>
    public void SetNewRecordCount(int value)
    {
      _newRecCount = value;
    }

    #region Неимпортируемые
    /// <summary>
    /// These are set only by Add, so they are null after construction or deserialization.
    /// </summary>
    [XmlIgnore]
    //Id предыдущей последней записи
    public uint? PrevLastRecId { get; private set; }
    [XmlIgnore]
    //ГН предыдущей последней записи
    public uint? PrevLastRecGn { get; private set; }
    [XmlIgnore]
    //Время предыдущей последней записи
    public DateTime? PrevLastRecTime { get; private set; }
    #endregion
  }
  /// <summary>
  /// One volume file of a stored journal: its number, path and header.
  /// </summary>
  public class JournalVolumeInfo
  {
    public int No { get; set; }
    public string Path { get; set; }
    public JournalVolumeHeader Header { get; set; }
  }
}
