/*
 * Turns raw device data into version and state records. CM15HwInfos sorts a dictionary of byte
 * payloads, keyed by numeric id, into per-module version structs and text fields, then flattens
 * them into an eSoftTypes-to-string table used for both the XML and the text output. DspbinHdr
 * reads the start of a DSP binary entry in a tar stream and parses its ASCII header into version,
 * commit and error fields; the tar entry supplies the name and modification time. CM15SysState
 * decodes a byte buffer into a versioned struct, flattens it into a Values array looked up by
 * DS/DP pairs, and derives a firmware version string when it is created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Tar;
using OBDETO.Data;
using MellaVan.Data.DAL;
using DSDP = OBDETO.CM15.Structs.DSDP;

namespace OBDETO.CM15
{
  [Serializable]
  public class CM15HwInfos : ICMHwInfos, ISelfSerializable
  {
    public CM15ModuleVerInfo CPM { get; set; }
    public CM15ModuleVerInfo PSM { get; set; }
    public CM15ModuleVerInfo DRVM { get; set; }
    public CM15ModuleVerInfo IOM { get; set; }
    public CM15ModuleVerInfo Host { get; set; }
    public CM15ModuleVerInfo ArcNet { get; set; }
    public string MPM { get; set; }
    public string Linux { get; set; }
    public string Flash { get; set; }

    /// <summary>
    /// Each key is wrapped in a DSDP and compared with the known ids, and null payloads are
    /// skipped. When an id appears twice, the later payload overwrites the earlier result.
    /// </summary>
    public static CM15HwInfos Create(Dictionary<uint, byte[]> dict)
    {
      var result = new CM15HwInfos();
      foreach (var kv in dict)
      {
        var dsdp = new DSDP(kv.Key);
        if (kv.Value == null)
          continue;

        if (dsdp == DSDP.Flash_Info)
          result.Flash = Encoding.ASCII.GetString(kv.Value);
        else if (dsdp == DSDP.Linux_Info)
        {
          // The first character is dropped, then trailing NULs, and only the text before the first
          // '-' is kept, e.g. '#4.9.88-rt\0' becomes '4.9.88'.
          result.Linux = Encoding.ASCII.GetString(kv.Value).Substring(1).TrimEnd('\0');
          result.Linux = result.Linux.Split('-').First();
        }
        else if (dsdp == DSDP.MPM_Info)
        {
          result.MPM = Encoding.ASCII.GetString(kv.Value).TrimEnd('\0');
          // The text is cut only when a space follows at least one character, and then only the
          // part after its last ':' is kept, e.g. 'ab:cd:12 x' gives '12'. Otherwise the whole
          // text stays.
          var idx = result.MPM.IndexOf(' ');
          if (idx > 0)
          {
            result.MPM = result.MPM.Substring(0, idx);
            result.MPM = result.MPM.Split(':').Last();
          }
        }
        else
        {
          // Every payload not handled as text is laid out as a CM15ModuleVerInfo. If its id
          // matches none of the module cases below, the struct is discarded.
          var info = (CM15ModuleVerInfo)Helper.ByteArrayToStructure(kv.Value, typeof(CM15ModuleVerInfo));
          if (dsdp == DSDP.Host_verInfo)
            result.Host = info;
          else if (dsdp == DSDP.CPM_verInfo)
            result.CPM = info;
          else if (dsdp == DSDP.SBM_verInfo)
            result.PSM = info;
          else if (dsdp == DSDP.DRVM1_verInfo)
            result.DRVM = info;
          else if (dsdp == DSDP.IOM1_verInfo)
            result.IOM = info;
          else if (dsdp == DSDP.ArcNet_verInfo)
            result.ArcNet = info;
        }
      }
      return result;
    }

    private static void AddVer(Dictionary<eSoftTypes, string> result, CM15ModuleVerInfo info, eSoftTypes type)
    {

      // Modules that are null or report 'Not detected' get no entry, so callers must not expect
      // every eSoftTypes key to be present.
      if (info != null && info.vers_stat != "Not detected")
      {
        result.Add(type, info.vers_stat);
      }
    }

    /// <summary>
    /// Hardware, SoftLinux and SoftFW are always added, with '?' for a missing value. The module
    /// versions appear only when AddVer accepts them.
    /// </summary>
    public Dictionary<eSoftTypes, string> GetVersions()
    {
      var result = new Dictionary<eSoftTypes, string>();
      result.Add(eSoftTypes.Hardware, Helper.IsEmpty(MPM)?"?":MPM);
      AddVer(result, DRVM, eSoftTypes.SoftMotDrv);
      AddVer(result, PSM, eSoftTypes.SoftSBM);
      AddVer(result, IOM, eSoftTypes.SoftIOM);
      AddVer(result, CPM, eSoftTypes.SoftCPM);
      AddVer(result, Host, eSoftTypes.SoftHost);
      result.Add(eSoftTypes.SoftLinux, Helper.IsEmpty(Linux) ? "?" : Linux);
      // SoftFW prefers the Host menu text and falls back to its main_vers number, e.g. empty menu
      // text with main_vers 12 gives '12'.
      result.Add(eSoftTypes.SoftFW, Host==null?"?": string.IsNullOrEmpty(Host.menu_vers_text) ? Host.main_vers.ToString() : Host.menu_vers_text);
      return result;
    }

    public string ToXml()
    {
      // The table is copied into a SerializableDictionary so that it can be written as XML.
      var ser = new SerializableDictionary<eSoftTypes, string>();
      foreach (var keyValuePair in GetVersions())
        ser.Add(keyValuePair.Key, keyValuePair.Value);
      return Helper.SerializeToString(ser, true, false, true);
    }

    public override string ToString()
    {
      var sb = new StringBuilder();
      foreach (var keyValuePair in GetVersions())
      {
        // Writes one 'Key=Value' line per entry, such as 'Hardware=?'.
        sb.AppendFormat("{0}={1}", keyValuePair.Key, keyValuePair.Value);
        sb.AppendLine();
      }
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds the header fields of a DSP binary in a tar archive. The XmlAttribute properties are
  /// serialized, while AssemblyPref and AssemblyRev only carry parse state into AssemblyVer.
  /// </summary>
  [Serializable]
  public class DspbinHdr
  {
    /// <summary>
    /// XmlSerializer needs this public parameterless constructor to rebuild instances.
    /// </summary>
    public DspbinHdr() { }

    // AASSS#ss+ss+ss%%%%%%%%H%%%%%%%%hhhhhhh
    private DspbinHdr(string str, bool hasAssemblyBuild)
    {
      str = str.Replace("*", ""); // radar gnu bin files
      // The pattern needs two whitespace-separated numbers, an 8-character field, then two
      // non-space tokens, each followed by whitespace.
      var match = System.Text.RegularExpressions.Regex.Match(str, @"(\d+)\s+(\d+)\s+(.{8})([^\s]+)\s+([^\s]+)\s+");
      if (match.Groups.Count >= 6)
      {
        AssemblyRev = match.Groups[1].Value.Trim();
        if (hasAssemblyBuild)
          AssemblyBuild = match.Groups[2].Value;
        // With hasAssemblyBuild, every later field moves one group right. For '12 345 …', 345
        // becomes AssemblyBuild and DspVer comes from the 8-character group; without the flag, 345
        // is the DspVer.
        DspVer = VersionAsInt(match.Groups[hasAssemblyBuild ? 3 : 2].Value.Trim());
        AssemblyPref = match.Groups[hasAssemblyBuild ? 4 : 3].Value.Trim();
        // The 'gi.' and then 'up.' prefixes are removed from the commit token.
        CommitId = match.Groups[hasAssemblyBuild ? 5 : 4].Value.Trim().RemovePrefixI("gi.").RemovePrefixI("up.");
      }
      else // Error
      {
        AssemblyRev = str.Substring(0, 5).Trim();
        DspVer = VersionAsInt(str.Substring(8, 5).Trim());
        AssemblyPref = str.Substring(16, 7);
        Error = (str.Length > 52 ? str.Substring(0, 52) : str).Trim().ReplaceInvalidPathChars('_').TrimEnd('_');
        var lastWhiteSpaceIdx = Error.LastIndexOf(' ');
        if (lastWhiteSpaceIdx > 0)
          Error = Error.Substring(lastWhiteSpaceIdx + 1);
        if (Error == ".")
          Error = null;
      }
      // Only a prefix starting with 'S' yields AssemblyVer. The prefix and revision are joined,
      // the leading 'S' is dropped and every 'T' becomes '0', e.g. prefix 'S1T' and rev '05' give
      // '1005'.
      if (AssemblyPref != null && AssemblyPref.StartsWith("S"))
        AssemblyVer = (AssemblyPref + AssemblyRev).RemovePrefix("S").Replace("T", "0");
    }

    [XmlAttribute]
    public string TarName { get; set; }
    [XmlAttribute]
    public DateTime Date { get; set; }
    [XmlAttribute]
    public string AssemblyVer { get; set; }
    [XmlAttribute]
    public int DspVer { get; set; }
    [XmlAttribute]
    public string CommitId { get; set; }
    [XmlAttribute]
    public string Error { get; set; }
    [XmlIgnore]
    string AssemblyPref { get; set; }
    [XmlIgnore]
    string AssemblyRev { get; set; }
    [XmlAttribute]
    public string AssemblyBuild { get; set; }
    [XmlAttribute, DefaultValue(false)]
    public bool Updater { get; set; }

    /// <summary>
    /// Parses the text between the 'FS-CS_ImSoft_Assembly_' prefix and the first '(' of TarName,
    /// e.g. 'FS-CS_ImSoft_Assembly_1234(x).tar' gives 1234. It returns 0 when TarName is empty or
    /// has no '(' after its first character, and int.Parse throws if the cut text is not a number.
    /// </summary>
    public int iAssemblyVer
    {
      get
      {
        if (!TarName.IsEmpty())
        {
          var s = TarName.RemovePrefixI("FS-CS_ImSoft_Assembly_");
          var idx = s.IndexOf("(");
          if (idx > 0)
          {
            s = s.Substring(0, idx);
            return int.Parse(s);
          }
        }
        return 0;
      }
    }

    /// <summary>
    /// Keeps only the leading run of digits, e.g. '12a3' gives 12. int.Parse throws when the string
    /// does not start with a digit.
    /// </summary>
    private static int VersionAsInt(string str)
    {
      for (int i = 0; i < str.Length; i++)
      {
        if (!Char.IsDigit(str[i]))
        {
          str = str.Substring(0, i);
          break;
        }
      }
      return int.Parse(str);
    }

    private static bool IsReaderOnDsp(TarReader reader)
    {
      return reader.FileInfo.FileName.EndsWith(".bin")
         && reader.FileInfo.FileName.Contains(@"_Dsp");
    }

    /// <summary>
    /// The reader must sit on a tar entry whose name ends in '.bin' and contains '_Dsp'. It is
    /// asked for 200 bytes of that entry, and the 100 bytes from offset 16 are treated as the
    /// header text.
    /// </summary>
    public static DspbinHdr Read(TarReader reader, string tarName)
    {
      if (!IsReaderOnDsp(reader))
        throw new Exception("Tar-read position must be at DSP-file");

      using (var mem = new MemoryStream())
      {
        reader.Read(mem, 200);
        // The position must be moved back after writing, or the read below would start at the end
        // of the stream.
        mem.Position = 16;
        var buf = new byte[100];
        mem.Read(buf, 0, buf.Length);
        bool isRadar = false;
        // Any NUL in buf[1..5] becomes a space and sets the flag that the constructor receives as
        // hasAssemblyBuild, which selects the shifted regex groups.
        for (int i = 1; i < 6; i++) // buf[0] is a #
        {
          if (buf[i] == 0)
          {
            buf[i] = (byte)' ';
            isRadar = true;
          }
        }
        string zeroTerminated = Helper.ToZeroTerminatedAsciiString(buf, '_');
        // Updater is true when the entry name, minus a trailing '.bin', ends with 'updater', e.g.
        // 'X_Dsp_updater.bin'.
        return new DspbinHdr(zeroTerminated, isRadar) { Date = reader.FileInfo.LastModification, TarName = tarName, Updater=reader.FileInfo.FileName.RemoveSuffixI(".bin").EndsWithI("updater")  };
      }
    }
  }

  [Serializable, XmlRoot(ROOT_TAG)]
  public class CM15SysState : CM15ResponseBase, ICMSysState
  {
    public const string ROOT_TAG = "SysState";
    /// <summary>
    /// Values starts as an empty array, so GetVal returns null rather than throwing before Create
    /// fills it.
    /// </summary>
    public CM15SysState() : base()
    {
      Time = DateTime.Now;
      Values = new CM15Val[0];
    }
    [XmlArray("Values"), XmlArrayItem("i")]
    public CM15Val[] Values { get; set; }

    [XmlAttribute("RCType"), DefaultValue(0)]
    public int RCType { get; set; }

    [XmlElement("SubFunc")]
    public int? SubFunc { get; set; }

    public ICMVal GetVal(int ds, int dp, eBuildTypes buildType = eBuildTypes.Unknown)
    {
      // DS 2011 DP 1001 is the unit's clock, put together from its Year..Second (011 SS_Time, DP 4..9);
      // null while one is missing or out of range (DateTime throws for those).
      if (ds == 2011 && dp == 1001)
      {
        var t = Enumerable.Range(4, 6).Select(o => GetVal(ds, o)).ToArray();
        if (t.Any(o => o == null)) return null;
        try { return new CM15Val(ds, dp, new DateTime(t[0].AsInt, t[1].AsInt, t[2].AsInt, t[3].AsInt, t[4].AsInt, t[5].AsInt)); }
        catch (ArgumentOutOfRangeException) { return null; }
      }

      // The search is linear, and the first match wins when a DS/DP pair appears twice.
      if (Values != null)
        return Values.FirstOrDefault(o => o.DS == ds && o.DP == dp);
      return null;
    }

    public ICMVal GetVal(string ds, string dp, eBuildTypes buildType)
    {
      // int.Parse throws when ds or dp is not numeric.
      return GetVal(int.Parse(ds), int.Parse(dp), buildType);
    }

    string GetFwAssemblyVerStr()
    {
      var val = GetVal(2013, 1, eBuildTypes.Unknown);
      // Returns null when DS 2013 DP 1 is absent, and an empty string when the value has no string
      // form.
      return val == null ? null : (val.AsString ?? "").Trim();
    }

    public Version GetFwVer()
    {
      // Create falls back to the raw text when this returns null.
      return CM15Helper.ComposeFwVer(GetFwAssemblyVerStr(), eWellknownObjects.ApplVersInfo_A300_P, ObjVersion);

    }

    /// <summary>
    /// The bytes are decoded into the versioned struct for ApplVersInfo_A300_P, and its fields with
    /// DP attributes are flattened into Values. FwVerStr is set after the initializer because
    /// GetFwVer needs ObjVersion and Values to be in place.
    /// </summary>
    public static CM15SysState Create(byte[] bytes, int rcType, int? subFunc)
    {

      int verNr;
      object o = CM15ObjVersions.CreateStructInstance(eWellknownObjects.ApplVersInfo_A300_P, bytes, out verNr, true);
      var dpas = CM15StructSerializer.GetDPAs(o.GetType());
      var result = new CM15SysState
      {
        ObjVersion = verNr,
        RCType = rcType,
        SubFunc = subFunc,
        Values = CM15Val.GetValues(ref o, dpas).ToArray()
      };
      var ver = result.GetFwVer();
      if (ver != null)
        result.FwVerStr = ver.ToString();
      else
        result.FwVerStr = result.GetFwAssemblyVerStr();

      return result;
    }

    public CM15SysState Clone()
    {
      // MemberwiseClone shares the Values array, so each element is cloned into a new array that
      // the copy owns.
      var result = (CM15SysState)MemberwiseClone();
      if (Values != null)
        result.Values = Values.Select(o => o.Clone()).ToArray();
      return result;
    }

  }
}
