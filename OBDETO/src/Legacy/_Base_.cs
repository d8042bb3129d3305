/*
 * Turns legacy binary and numeric values into model objects: ToTCCPoints cuts a byte array into
 * fixed-size TELAIPoint structures and maps each one to a TCCPoint, and DecimalToIPv4 formats a
 * number as a dotted address. The reader base keeps the importer that created it and two
 * per-recloser dictionaries, one for node properties and one for settings keys. HistDataInfo and
 * SysStateHistInfo carry keyed, timestamped history records.
 */
using System;
using System.Runtime.InteropServices;
using CYDENOR.Common;

namespace OBDETO.Legacy
{
  #region class LegacyXmlReader

  internal partial class LegacyXmlReader
  {
    protected readonly LegacyXmlImporter Caller;
    protected readonly System.Collections.Generic.Dictionary<
      OBDETO.Data.Nodes.RecloserNode, System.Collections.Generic.Dictionary<Int32, Prop>> Recloser_x_nodeId_x_prop;
    protected readonly System.Collections.Generic.Dictionary<OBDETO.Data.Nodes.RecloserNode, System.Collections.Generic.List<string>> Recloser_x_StngsKeys;

    protected LegacyXmlReader(LegacyXmlImporter caller)
    {
      Caller = caller;
      Recloser_x_nodeId_x_prop = new System.Collections.Generic.Dictionary<OBDETO.Data.Nodes.RecloserNode, System.Collections.Generic.Dictionary<Int32, Prop>>();
      Recloser_x_StngsKeys = new System.Collections.Generic.Dictionary<OBDETO.Data.Nodes.RecloserNode, System.Collections.Generic.List<string>>();
    }

    #region static methods
    public static System.Collections.Generic.List<OBDETO.Data.TCC.TCCPoint> ToTCCPoints(byte[] bytes, bool removeTrailingZeros)
    {
      var res = new System.Collections.Generic.List<OBDETO.Data.TCC.TCCPoint>();
      // A null array gives an empty list, not null.
      if (bytes == null)
      {
        return res;
      }

      int sizeOfInfo = Marshal.SizeOf(typeof(TELAIPoint));
      // Integer division, so leftover bytes shorter than one structure are ignored; with a 16-byte
      // structure, 40 bytes give two points.
      int cntPts = bytes.Length / sizeOfInfo;

      #region byte[] -> TCCPoint[]; PropType.TccPoint: // curr - I, time - T
      // One buffer is reused for every point, since each point is built from it before the next
      // copy.
      var bytesSingleTccPt = new byte[sizeOfInfo];
      for (int i = 0; i < cntPts; i++)
      {
        Array.Copy(bytes, i * sizeOfInfo, bytesSingleTccPt, 0, sizeOfInfo);
        var aiPoint = Helper.ByteArrayToStructure<TELAIPoint>(bytesSingleTccPt);
        var tccpoint = new OBDETO.Data.TCC.TCCPoint(aiPoint.Curr, aiPoint.Time, false, null);
        res.Add(tccpoint);
      }

      if (removeTrailingZeros)
      {
        for (int i = res.Count - 1; i >= 0; i--)
        {
          var curr = res[i];
          if (curr.I == 0 && curr.T == 0)
          {
            res.RemoveAt(i);
          }
        }
      }
      #endregion byte[] -> TCCPoint[]; PropType.TccPoint: // curr - I, time - T

      return res;
    }
    public static string DecimalToIPv4(double d)
    {
      uint n = (uint)d;
      string ip = Helper.Fill("{0}.{1}.{2}.{3}", new object[]{
          (n >> 24) & 0xFF
        , (n >> 16) & 0xFF
        , (n >> 8) & 0xFF
        , (n & 0xFF)
      });
      return ip;
    }
    #endregion static methods
  }

  #endregion class LegacyXmlReader

  #region class HistDataInfo

  internal class HistDataInfo
  {
    public string Key { get; set; }
    public DateTime Time { get; set; }

    public CYDENOR.Common.eWellknownObjects Wko { get; set; }
    public string TmpPath { get; set; }
    public override string ToString()
    {
      // Shows only the time, not the key.
      return Time.ToString();
    }
  }
  #endregion class HistDataInfo

  #region class SysStateHistInfo

  internal class SysStateHistInfo : HistDataInfo
  {
    public Version FwVer { get; set; }
    public string FwVerStr { get; set; }
    public int ObjVer { get; set; }
  }

  #endregion class SysStateHistInfo
}
