using System;
using CYDENOR.Common;

namespace OBDETO.Data
{
  /// <summary>
  /// Информация о прочитанном новом логе на клиенте.
  /// </summary>
  [Serializable]
  public class LogReadDetails : ISelfSerializable
  {
    /// <summary>
    /// Leaves both counts at 0.
    /// </summary>
    public LogReadDetails() { }

    /// <summary>
    /// Both counts are stored as given, with no range check.
    /// </summary>
    public LogReadDetails(int newRecCnt, int totalNew)
    {
      NewRecordsCount = newRecCnt;
      TotalNewRecords = totalNew;
    }

    /// <summary>
    /// Число прочитанных записей в новом логе.
    /// </summary>
    public int NewRecordsCount { get; set; }
    /// <summary>
    /// Число только что обнаруженных записей в БД.
    /// </summary>
    public int TotalNewRecords { get; set; }

    public String ToXml()
    {
      return Helper.SerializeToString(this, true, false, true);
    }
  }
}
