using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using OBDETO.Data.Comtrade;
using OBDETO.Data.Nodes;

namespace OBDETO.Data
{
  public static partial class JournalMethods
  {
    /// <summary>
    /// Writes an oscillogram as COMTRADE (IEEE C37.111-1999, ASCII): pathCFG, the .dat beside it
    /// and a .hdr with the event. Columns whose member has DS 1 are analog channels (row.GetFloat),
    /// DS 2 digital ones (row.GetBool); the member's last DP selects the value in the row.
    /// </summary>
    /// <param name="sampleRate">Samples per second</param>
    /// <param name="time">Trigger (event) time</param>
    /// <param name="timeRecStart">Time of the first sample</param>
    public static void SaveOscAsComtrade(string pathCFG, string eventName, int ratedFreq, int sampleRate, DateTime time,
      DateTime timeRecStart, DateTime timeRecEnd, Dictionary<string, StructMember> columnMembers, IEnumerable<IOscillogramRow> rows,
      RecloserNode recloser, eLangs lang)
    {
      IOscillogramRow[] samples = rows.OrderBy(o => o.Number).ToArray();
      StructTreeNode[] members = columnMembers.Values.OfType<StructTreeNode>().Where(o => o.iLastDP.HasValue).ToArray();
      StructTreeNode[] analogMembers = members.Where(o => o.iLastDS == 1).ToArray();
      StructTreeNode[] digitalMembers = members.Where(o => o.iLastDS == 2).ToArray();
      var analogs = analogMembers.Select((m, i) => new ChannelInfo((uint)i + 1, ChannelName(m, lang))).ToArray();
      var digitals = digitalMembers.Select((m, i) => new DigitalChannelInfo((uint)i + 1, ChannelName(m, lang))).ToArray();

      // ASCII samples are integers: each analog channel gets the factor a that maps its largest
      // magnitude to 32767, so value = a * sample.
      var factors = analogMembers.Select(m =>
      {
        float max = samples.Select(r => Math.Abs(r.GetFloat(m.iLastDP.Value) ?? 0f)).DefaultIfEmpty(0f).Max();
        return max > 0 ? max / 32767.0 : 1.0;
      }).ToArray();

      var inv = CultureInfo.InvariantCulture;
      var cfg = new StringBuilder();
      cfg.AppendLine(string.Format(inv, "{0},{1},1999", Clean(recloser == null ? null : recloser.Name), Clean(recloser == null ? null : recloser.DeviceId)));
      cfg.AppendLine(string.Format(inv, "{0},{1}A,{2}D", analogs.Length + digitals.Length, analogs.Length, digitals.Length));
      for (int i = 0; i < analogs.Length; i++)
      {
        Units units = analogMembers[i].Units;
        cfg.AppendLine(string.Format(inv, "{0},{1},,,{2},{3:G9},0,0,-32767,32767,1,1,P",
          analogs[i].Index, Clean(analogs[i].Name), Clean(units == null ? null : units.Alias), factors[i]));
      }
      foreach (var d in digitals)
        cfg.AppendLine(string.Format(inv, "{0},{1},,,{2}", d.Index, Clean(d.Name), d.NormalState));
      cfg.AppendLine(ratedFreq.ToString(inv));
      cfg.AppendLine("1");
      cfg.AppendLine(string.Format(inv, "{0},{1}", sampleRate, samples.Length));
      cfg.AppendLine(ComtradeTime(timeRecStart));
      cfg.AppendLine(ComtradeTime(time));
      cfg.AppendLine("ASCII");
      cfg.AppendLine("1");
      File.WriteAllText(pathCFG, cfg.ToString(), Encoding.ASCII);

      var dat = new StringBuilder();
      for (int n = 0; n < samples.Length; n++)
      {
        var row = samples[n];
        dat.Append(string.Format(inv, "{0},{1}", n + 1, row.SampleTime));
        for (int i = 0; i < analogMembers.Length; i++)
        {
          float? v = row.GetFloat(analogMembers[i].iLastDP.Value);
          // 99999 marks a missing sample.
          dat.Append(v.HasValue ? "," + Math.Round(v.Value / factors[i]).ToString(inv) : ",99999");
        }
        foreach (var m in digitalMembers)
          dat.Append(row.GetBool(m.iLastDP.Value) == true ? ",1" : ",0");
        dat.AppendLine();
      }
      File.WriteAllText(Path.ChangeExtension(pathCFG, ".dat"), dat.ToString(), Encoding.ASCII);

      var hdr = new StringBuilder();
      hdr.AppendLine(eventName);
      hdr.AppendLine(string.Format(inv, "{0:yyyy-MM-dd HH:mm:ss.fff} - {1:yyyy-MM-dd HH:mm:ss.fff}", timeRecStart, timeRecEnd));
      File.WriteAllText(Path.ChangeExtension(pathCFG, ".hdr"), hdr.ToString(), Encoding.UTF8);
    }

    private static string ChannelName(StructTreeNode member, eLangs lang)
    {
      string name = member.Name == null ? null : member.Name.GetByLang(lang, false);
      return Helper.IsEmpty(name) ? member.Alias : name;
    }

    /// <summary>Commas separate the CFG fields, so they are left out of names.</summary>
    private static string Clean(string s)
    {
      return s == null ? "" : s.Replace(",", " ").Replace("\r", " ").Replace("\n", " ");
    }

    private static string ComtradeTime(DateTime t)
    {
      return t.ToString("dd'/'MM'/'yyyy','HH':'mm':'ss'.'ffffff", CultureInfo.InvariantCulture);
    }
  }
}
