using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using MellaVan.Data;

namespace OBDETO.Data
{
  /// <summary>
  /// Journal files: one record per line, the newest last. The current journal
  /// ("&lt;type&gt;.last.journal") grows until it passes the volume size and is then moved into a
  /// numbered volume whose first line is a JournalVolumeHeader.
  /// </summary>
  public static partial class JournalMethods
  {
    /// <summary>
    /// The last non-empty line of a journal stream, read backwards from its end; null for an
    /// empty stream. The stream position is left where reading stopped.
    /// </summary>
    public static string FindLastLine(Stream stream)
    {
      const int CHUNK = 4096;
      var bytes = new List<byte>();
      var buf = new byte[CHUNK];
      long pos = stream.Length;
      while (pos > 0)
      {
        int n = (int)Math.Min(CHUNK, pos);
        pos -= n;
        stream.Seek(pos, SeekOrigin.Begin);
        int read = 0;
        while (read < n)
          read += stream.Read(buf, read, n - read);
        for (int i = n - 1; i >= 0; i--)
        {
          if (buf[i] == '\n' || buf[i] == '\r')
          {
            if (bytes.Count > 0)
              return DecodeReversed(bytes);
            continue;
          }
          bytes.Add(buf[i]);
        }
      }
      return bytes.Count > 0 ? DecodeReversed(bytes) : null;
    }

    private static string DecodeReversed(List<byte> bytes)
    {
      bytes.Reverse();
      // A one-line file may still start with the UTF-8 byte order mark.
      return Encoding.UTF8.GetString(bytes.ToArray()).TrimStart('\uFEFF');
    }

    /// <summary>
    /// Id and time of the last record of a journal file; null when the file has no records.
    /// </summary>
    public static LogRecAtom ReadLastRec(string path, eDevSeries series)
    {
      using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        return LogRecAtom.Parse(FindLastLine(stream), series);
      }
    }

    /// <summary>
    /// Upper bound of the records to show: the end of a custom period when one is given,
    /// otherwise the time of the last record.
    /// </summary>
    public static DateTime GetMaxDate(eDevSeries series, eDateRange? range, DateTime? endDate, LogRecAtom lastRec, string path)
    {
      if (range == eDateRange.Custom && endDate.HasValue)
        return endDate.Value;
      return lastRec.Time;
    }

    /// <summary>
    /// Lower bound of the records to show for a preset range counted back from maxDate; the start
    /// of a custom period; DateTime.MinValue for all records.
    /// </summary>
    public static DateTime GetMinDate(eDateRange? range, DateTime? startDate, DateTime maxDate)
    {
      switch (range)
      {
        case eDateRange.LastDay: return maxDate.AddDays(-1);
        case eDateRange.LastThreeDays: return maxDate.AddDays(-3);
        case eDateRange.LastWeek: return maxDate.AddDays(-7);
        case eDateRange.LastMonth: return maxDate.AddMonths(-1);
        case eDateRange.LastQuarter: return maxDate.AddMonths(-3);
        case eDateRange.LastHalfYear: return maxDate.AddMonths(-6);
        case eDateRange.LastYear: return maxDate.AddYears(-1);
        case eDateRange.LastTwoYears: return maxDate.AddYears(-2);
        case eDateRange.LastThreeYears: return maxDate.AddYears(-3);
        case eDateRange.Custom: return startDate ?? DateTime.MinValue;
        default: return DateTime.MinValue;
      }
    }

    /// <summary>Both bounds inclusive</summary>
    public static bool Between(DateTime date, DateTime minDate, DateTime maxDate)
    {
      return date >= minDate && date <= maxDate;
    }

    /// <summary>
    /// Moves the current journal into the next numbered volume once it has reached volumeSize
    /// bytes; the next records start a new current journal.
    /// </summary>
    public static void SplitLastJournalIfNeeded(IWellknownObjectStorage storage, eDevSeries series, eWellknownObjects wko, long volumeSize)
    {
      string path = storage.GetLastJournalPath(wko);
      var fi = new FileInfo(path);
      if (!fi.Exists || fi.Length < volumeSize)
        return;
      string[] lines = File.ReadAllLines(path, Encoding.UTF8).Where(o => !Helper.IsEmpty(o)).ToArray();
      if (lines.Length == 0)
        return;
      LogRecAtom first = LogRecAtom.Parse(lines[0], series);
      LogRecAtom last = LogRecAtom.Parse(lines[lines.Length - 1], series);
      var header = new JournalVolumeHeader
      {
        RecordCount = lines.Length,
        FirstRecDate = first.Time,
        LastRecDate = last.Time,
        ClientVer = typeof(JournalMethods).Assembly.GetName().Version.ToString()
      };
      using (var writer = new StreamWriter(storage.GetNextJournalVolumePath(wko), false, Encoding.UTF8))
      {
        // Readers take the header from the first line alone (RecloserNode.LoadVolumeInfos).
        writer.WriteLine(header.ToStorage().Replace("\r", "").Replace("\n", ""));
        foreach (string line in lines)
          writer.WriteLine(line);
      }
      File.Delete(path);
    }

    /// <summary>
    /// One table for journals of several series: the columns and bands of the first journal, then
    /// those of the others that the table does not have yet.
    /// </summary>
    public static DataTable CreateDataTable(eWellknownObjects logType, Dictionary<eDevSeries, IJournal> journals, Dictionary<eDevSeries, RCTypePair[]> fwVers,
      Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId)
    {
      DataTable result = null;
      foreach (var kv in journals)
      {
        DataTable dt = kv.Value.CreateDataTable(fwVers[kv.Key], meta, lang, devMode, buildType, addCMId);
        if (result == null)
        {
          result = dt;
          continue;
        }
        foreach (DataColumn col in dt.Columns)
        {
          if (!result.Columns.Contains(col.ColumnName))
          {
            var newCol = new DataColumn(col.ColumnName, col.DataType) { Caption = col.Caption };
            newCol.SetStructMember(col.GetStructMember());
            result.Columns.Add(newCol);
          }
        }
        CMGridBand[] bands = dt.GetBands();
        if (bands != null)
        {
          var all = (result.GetBands() ?? new CMGridBand[0]).ToList();
          all.AddRange(bands.Where(b => !all.Any(o => o.Alias == b.Alias)));
          result.SetBands(all);
        }
      }
      return result;
    }

    /// <summary>
    /// The rows of the table's view as a new table that keeps the bands and column members.
    /// </summary>
    public static DataTable DefaultViewToTable(DataTable table)
    {
      DataTable result = table.DefaultView.ToTable();
      result.SetBands(table.GetBands());
      foreach (DataColumn col in table.Columns)
        result.Columns[col.ColumnName].SetStructMember(col.GetStructMember());
      return result;
    }

    /// <summary>
    /// For each preset range the first row (by RowId) whose DateTime lies in it, counted back from
    /// the newest record of the table; open to the end. Ranges without rows are left out.
    /// </summary>
    public static IEnumerable<DateRangeInfo> GetDateRangeInfos(DataTable table)
    {
      var result = new List<DateRangeInfo>();
      if (!table.Columns.Contains("DateTime") || !table.Columns.Contains("RowId"))
        return result;
      var rows = table.Rows.Cast<DataRow>()
        .Where(o => o["DateTime"] is DateTime)
        .Select(o => new { RowId = Convert.ToInt32(o["RowId"]), Time = (DateTime)o["DateTime"] })
        .ToArray();
      if (rows.Length == 0)
        return result;
      DateTime maxDate = rows.Max(o => o.Time);
      var presets = new[] { eDateRange.LastDay, eDateRange.LastThreeDays, eDateRange.LastWeek, eDateRange.LastMonth, eDateRange.LastQuarter,
        eDateRange.LastHalfYear, eDateRange.LastYear, eDateRange.LastTwoYears, eDateRange.LastThreeYears };
      foreach (eDateRange range in presets)
      {
        DateTime minDate = GetMinDate(range, null, maxDate);
        var inRange = rows.Where(o => o.Time >= minDate).ToArray();
        if (inRange.Length > 0)
          result.Add(new DateRangeInfo(range, inRange.Min(o => o.RowId)));
      }
      return result;
    }
  }
}
