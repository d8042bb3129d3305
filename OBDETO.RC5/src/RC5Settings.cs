/*
 * Holds one RC5 settings set, split into subsets (system, one per comms protocol, protection
 * groups, a TCC library set and UDDG data), together with pending edits in Changes and a per-node
 * read cache in ValCache. Path strings are routed to a subset by the markers GetSettingsSubset
 * looks for. Node reads go through GetVal, which returns a pending change when there is one and
 * otherwise a stored value or a derived TCC value. MergeChanges folds pending edits into the
 * subsets in a fixed order (TCC libraries, then TCC type resolution, then per-subset handlers,
 * then a generic DS/DP write) and then clears both dictionaries. Each well-known object kind is
 * loaded from and saved to its own file, and pending edits go to a separate changes file only for
 * the CurrentSettings kind. SavePreparedFiles merges a filtered clone and writes prepared files,
 * while MergeWithLastRead merges only the edits that a later device read already reflects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.Data.TCC;
using OBDETO.RC5.Enums;
using OBDETO.RC5.Settings;
using OBDETO.RC5.UDDG;
using MellaVan.Data.DAL;
using MellaVan.Data;
using MellaVan.Data.Dto;
using TEL = CYDENOR;

namespace OBDETO.RC5
{
  /// <summary>
  /// Implements ICMSettings for the RC5 series. Every subset property can be null, so each reader
  /// below checks for null or creates the subset on demand through the Get...SettingsSubset
  /// helpers.
  /// </summary>
  public class RC5Settings : ICMSettings
  {
    // Контейнер для TCC-библиотек содержит слот с меткой
    private const string PATHMARKER_TCCLibSlot = ".Prot.TCCLibs";
    // Путь к слотам УДДГ содержит метку .UDDG.
    private const string PATHMARKER_UDDG = ".UDDG.";

    /// <summary>
    /// Fixes the kinds handled by the static Load, Save and SavePreparedFiles and the order they
    /// are visited in. GetWkoPathPart returns a path segment for each of the four kinds.
    /// </summary>
    private static TEL.Common.eWellknownObjects[] SupportedWkos = new TEL.Common.eWellknownObjects[] { eWellknownObjects.systemSettings, eWellknownObjects.protSettings, eWellknownObjects.commSettings, eWellknownObjects.usoDesigner };
    /// <summary>
    /// Used by IsDateTimeChangeSynchonized: TrimEnd removes any trailing run of these characters.
    /// For example, "12:30:00Z" and "12:30:00" both become "12:30:", so the two strings compare
    /// equal.
    /// </summary>
    private static char[] DATE_TRIMS = new char[] { 'Z', '0' };

    #region Constructors
    /// <summary>
    /// Only the two dictionaries are created here. Every settings subset stays null until a loader,
    /// a setter or a create-on-demand helper fills it, which is the state the static loaders start
    /// from.
    /// </summary>
    public RC5Settings()
    {
      // Keyed by StructTreeNode.NodeId. An entry holds either the stored or derived value or the
      // RC5ValChange for that node.
      ValCache = new Dictionary<int, ICMVal>();
      // Keyed by the change unique key. Code below treats these keys as path strings:
      // FilterChanges matches them with StartsWith, and the TCC lookups search them for the
      // library slot marker.
      Changes = new Dictionary<string, RC5ValChange>();
    }

    /// <summary>
    /// This builds fresh settings with the recloser type, rated frequency and voltage, four comms
    /// protocols, four protection groups and an empty UDDG part (no schemes).
    /// </summary>
    public RC5Settings(int ratedFreq, double ratedVoltage, eRC5RecloserType rcType, Metabase meta,
      eCMSettingsKinds kind = 0)
      : this()
    {
      // Kind is set before anything else. Nothing in this constructor depends on it, but later
      // saves and change handling do.
      Kind = kind;
      StructType se = meta.GetSysStruct(eSysStructs.SetsStruct, eDevSeries.RC5, true);
      // Each of the three aliases must exist in the system struct, because the member found here
      // is used below without a null check.
      StructMember recTypeMember = se.Members.FirstOrDefault(o => o.Alias == "RecloserType");
      StructMember rtMember = se.Members.FirstOrDefault(o => o.Alias == "RatedFrequency");
      StructMember rvMember = se.Members.FirstOrDefault(o => o.Alias == "RatedVoltage");
      this.Sys = new RC5SystemSettings();
      // The three system values are built in UI form, passing the member's type, scale and DS/DP,
      // so they are stored exactly as a user edit of those nodes would be.
      Sys.Values.Add(RC5Val.CreateFromUIVal((int)rcType, recTypeMember.VT, recTypeMember.BaseNumScale, null, recTypeMember.iDS, recTypeMember.iDP));
      Sys.Values.Add(RC5Val.CreateFromUIVal(ratedFreq, rtMember.VT, rtMember.BaseNumScale, null, rtMember.iDS, rtMember.iDP));
      Sys.Values.Add(RC5Val.CreateFromUIVal(ratedVoltage, rvMember.VT, rvMember.BaseNumScale, null, rvMember.iDS, rvMember.iDP));
      // One comms subset per protocol. SaveComms and Clone reorder them by Protocol, so the order
      // written here is not relied on.
      this.Comms = new List<RC5CommsSettings>(new RC5CommsSettings[4] {
                new RC5CommsSettings(eCommsProtocols.IOI),
                new RC5CommsSettings(eCommsProtocols.PCI),
                new RC5CommsSettings(eCommsProtocols.TCI),
                new RC5CommsSettings(eCommsProtocols.TDI)
            });
      // Group numbers 1 to 4 match the four ".Prot.GroupN." markers that GetSettingsSubset
      // recognises. A group with another number could never be found by path.
      this.ProtGrps = new List<RC5ProtGroupSettings>(new RC5ProtGroupSettings[4] {
                new RC5ProtGroupSettings(1),
                new RC5ProtGroupSettings(2),
                new RC5ProtGroupSettings(3),
                new RC5ProtGroupSettings(4)
            });
      // TCC stays null here. It is later filled by SetTCCs, by LoadProt, or by
      // GetTCCSettingsSubset when a library slot change is merged.
      this.UDDG = new RC5UddgDataWrapper();
    }

    #endregion

    /// <summary>
    /// Kind gates behaviour: SaveChanges and GetUDNames act only for CurrentSettings,
    /// ReplaceUDDGSignalsFrom needs LastRead, and LoadUDDG and SaveUDDG pick their file format
    /// partly from it.
    /// </summary>
    public eCMSettingsKinds Kind { get; private set; }

    protected RC5SystemSettings Sys { get; private set; }

    protected List<RC5CommsSettings> Comms { get; private set; }

    protected List<RC5ProtGroupSettings> ProtGrps { get; private set; }

    protected RC5TccLibSettings TCC { get; private set; }

    protected RC5UddgDataWrapper UDDG { get; private set; }

    protected Dictionary<int, ICMVal> ValCache { get; private set; }
    protected Dictionary<string, RC5ValChange> Changes { get; private set; }

    /// <summary>
    /// Maps a kind to the segment that follows the root alias in node paths, e.g. protSettings
    /// gives "Prot", so SavePreparedFiles tests the prefix "&lt;root&gt;.Prot". Returns null for
    /// any other kind.
    /// </summary>
    private static string GetWkoPathPart(TEL.Common.eWellknownObjects wko)
    {
      switch (wko)
      {
        case eWellknownObjects.systemSettings:
          return "Sys";
        case eWellknownObjects.protSettings:
          return "Prot";
        case eWellknownObjects.commSettings:
          return "Comms";
        case eWellknownObjects.usoDesigner:
          return "UDDG";
      }
      return null;
    }

    #region Setting Subsets (RC5...Settings)
    // Получить подмножество настроек для группы
    private RC5BaseSettings GetSysSettingsSubset(bool createIfNotExists, string fwVerStrForNewlyCreated)
    {
      // An existing subset is returned as is, even when its firmware version differs from
      // fwVerStrForNewlyCreated. The version string is only stamped on a subset created here.
      if (Sys == null)
      {
        if (createIfNotExists)
        {
          Sys = new RC5SystemSettings();
          Sys.SetFwVerMPM(fwVerStrForNewlyCreated);
        }
      }
      return Sys;
    }
    // Получить подмножество настроек для группы
    private RC5BaseSettings GetProtSettingsSubset(int groupNo, bool createIfNotExists, string fwVerStrForNewlyCreated)
    {
      RC5BaseSettings res = null;
      if (ProtGrps == null)
      {
        if (createIfNotExists)
        {
          ProtGrps = new List<RC5ProtGroupSettings>();
        }
      }
      if (ProtGrps != null)
      {
        res = ProtGrps.FirstOrDefault(o => o.GroupNo == groupNo);
      }
      if (res == null)
      {
        if (createIfNotExists)
        {
          RC5ProtGroupSettings grp = new RC5ProtGroupSettings(groupNo);
          grp.SetFwVerMPM(fwVerStrForNewlyCreated);
          // ProtGrps cannot be null here: reaching this line requires createIfNotExists to be
          // true, and in that case the list was created above if it was missing.
          ProtGrps.Add(grp);
          res = grp;
        }
      }
      return res;
    }

    /// <summary>
    /// Same create-on-demand rule as the system subset: a newly created library set gets the
    /// version string, and an existing one is left untouched.
    /// </summary>
    private RC5BaseSettings GetTCCSettingsSubset(bool createIfNotExists, string fwVerStrForNewlyCreated)
    {
      if (TCC == null)
      {
        if (createIfNotExists)
        {
          TCC = new RC5TccLibSettings();
          TCC.SetFwVerMPM(fwVerStrForNewlyCreated);
        }
      }
      return TCC;
    }

    /// <summary>
    /// Finds the comms subset by protocol, creating the list and the entry only when
    /// createIfNotExists is true. MergeWithLastRead uses it to create subsets for protocols that
    /// exist only in the last read data.
    /// </summary>
    private RC5BaseSettings GetCommsSettingsSubset(eCommsProtocols protocol, bool createIfNotExists, string fwVerStrForNewlyCreated)
    {
      RC5BaseSettings res = null;
      if (Comms == null)
      {
        if (createIfNotExists)
        {
          Comms = new List<RC5CommsSettings>();
        }
      }
      if (Comms != null)
      {
        res = Comms.FirstOrDefault(o => o.Protocol == protocol);
      }
      if (res == null)
      {
        if (createIfNotExists)
        {
          RC5CommsSettings comm = new RC5CommsSettings(protocol);
          comm.SetFwVerMPM(fwVerStrForNewlyCreated);
          // Comms is non-null at this point for the same reason as ProtGrps in the group helper:
          // the branch needs createIfNotExists, which created the list if it was missing.
          Comms.Add(comm);
          res = comm;
        }
      }
      return res;
    }

    /// <summary>
    /// A UDDG wrapper created here starts with only the version string set. MergeChangesUDDG then
    /// adds schemes to its Data.
    /// </summary>
    private RC5BaseSettings GetUDDGSettingsSubset(bool createIfNotExists, string fwVerStrForNewlyCreated)
    {
      if (UDDG == null)
      {
        if (createIfNotExists)
        {
          UDDG = new RC5UddgDataWrapper();
          UDDG.SetFwVerMPM(fwVerStrForNewlyCreated);
        }
      }
      return UDDG;
    }

    /// <summary>
    /// Picks the subset from path markers, testing in this order: protection group, TCC library
    /// slot, comms, system, UDDG. The first branch that matches decides, so a ".Prot.Group" path
    /// never reaches the other tests. Empty paths and paths with no marker give null.
    /// </summary>
    private RC5BaseSettings GetSettingsSubset(string path, bool createIfNotExists = false, string fwVerStrForNewlyCreated = null)
    {
      if (Helper.IsEmpty(path)) { return null; }
      RC5BaseSettings res = null;

      // Only groups 1 to 4 followed by a dot are recognised. "R.Prot.Group2.X" gives group 2;
      // "R.Prot.Group5.X" gives null even though it entered this branch.
      if (path.Contains(".Prot.Group"))
      {
        int? groupNo = null;
        if (path.Contains(".Prot.Group1.")) { groupNo = 1; }
        else if (path.Contains(".Prot.Group2.")) { groupNo = 2; }
        else if (path.Contains(".Prot.Group3.")) { groupNo = 3; }
        else if (path.Contains(".Prot.Group4.")) { groupNo = 4; }
        if (groupNo != null)
        {
          res = GetProtSettingsSubset(groupNo.Value, createIfNotExists, fwVerStrForNewlyCreated);
        }
      }
      else if (path.Contains(PATHMARKER_TCCLibSlot))
      {
        res = GetTCCSettingsSubset(createIfNotExists, fwVerStrForNewlyCreated);
      }
      else if (path.Contains(".Comms."))
      {
        // These are separate ifs, not else-ifs, so when a path contains more than one protocol
        // marker the last one tested wins, with IOI checked last.
        eCommsProtocols? protocol = null;
        if (path.Contains(".Comms.TCI")) { protocol = eCommsProtocols.TCI; }
        if (path.Contains(".Comms.PCI")) { protocol = eCommsProtocols.PCI; }
        if (path.Contains(".Comms.TDI")) { protocol = eCommsProtocols.TDI; }
        if (path.Contains(".Comms.IOI")) { protocol = eCommsProtocols.IOI; }
        if (protocol != null)
        {
          res = GetCommsSettingsSubset(protocol.Value, createIfNotExists, fwVerStrForNewlyCreated);
        }
      }
      else if (path.Contains(".Sys."))
      {
        res = GetSysSettingsSubset(createIfNotExists, fwVerStrForNewlyCreated);
      }
      else if (path.Contains(PATHMARKER_UDDG))
      {
        res = GetUDDGSettingsSubset(createIfNotExists, fwVerStrForNewlyCreated);
      }

      return res;
    }
    #endregion

    /// <summary>
    /// Protection and comms times come from the first list element only. The list order is whatever
    /// the file or the constructor produced (Clone sorts it), and an empty list gives null.
    /// </summary>
    public DateTime? GetTime(eWellknownObjects wko)
    {
      switch (wko)
      {
        case eWellknownObjects.systemSettings:
          return Sys == null ? (DateTime?)null : Sys.Time;
        case eWellknownObjects.protSettings:
          return ProtGrps == null || ProtGrps.Count == 0 ? (DateTime?)null : ProtGrps[0].Time;
        case eWellknownObjects.commSettings:
          return Comms == null || Comms.Count == 0 ? (DateTime?)null : Comms[0].Time;
        case eWellknownObjects.usoDesigner:
          return UDDG == null ? (DateTime?)null : UDDG.Time;
      }
      return null;
    }

    /// <summary>
    /// Same first-element rule as GetTime. MergeWithLastRead compares this result with the last
    /// read version to decide whether the current file must be rewritten.
    /// </summary>
    public string GetFwVersion(eWellknownObjects wko)
    {
      switch (wko)
      {
        case eWellknownObjects.systemSettings:
          return Sys == null ? null : Sys.FwVerMPM;
        case eWellknownObjects.protSettings:
          return ProtGrps == null || ProtGrps.Count == 0 ? null : ProtGrps[0].FwVerMPM;
        case eWellknownObjects.commSettings:
          return Comms == null || Comms.Count == 0 ? null : Comms[0].FwVerMPM;
        case eWellknownObjects.usoDesigner:
          return UDDG == null ? null : UDDG.FwVerMPM;
      }
      return null;
    }

    /// <summary>
    /// True when at least one subset of the kind holds data. For protSettings only the groups are
    /// checked; the TCC library set does not count.
    /// </summary>
    public bool Exists(eWellknownObjects wko)
    {
      switch (wko)
      {
        case eWellknownObjects.systemSettings:
          return Sys != null && !Sys.IsEmpty;
        case eWellknownObjects.protSettings:
          return ProtGrps == null ? false : ProtGrps.Exists(o => !o.IsEmpty);
        case eWellknownObjects.commSettings:
          return Comms == null ? false : Comms.Exists(o => !o.IsEmpty);
        case eWellknownObjects.usoDesigner:
          return UDDG != null && !UDDG.IsEmpty;
      }
      return false;
    }

    // Получить информацию об используемой TCC-библиотеке
    private RC5TccLib GetRc5TccLib(RC5ProtGroupSettings settings, string path, int lastDS, bool throwExcp = false)
    {
      if (settings == null) { return null; }
      if (TCC == null) { return null; }
      if (TCC.Libs == null) { return null; }

      RC5Val rcTccType = settings.GetTCCType(path, lastDS);
      if (rcTccType == null) { return null; }

      // The raw int is reinterpreted as tccTypes_LastVer purely to test the slot range below. The
      // lookup at the end still uses the raw int.
      tccTypes_LastVer rcTccTypeLastVer = (tccTypes_LastVer)rcTccType.AsInt;

      if (rcTccTypeLastVer < tccTypes_LastVer.ANSI1 || rcTccTypeLastVer > tccTypes_LastVer.User7) { return null; }

      // MergeChangesTCCLibs creates libraries with Id equal to the slot DS, so a stored type value
      // inside the range acts as a slot number.
      RC5TccLib tccLib = TCC.Libs.FirstOrDefault(o => o.Id == rcTccType.AsInt);
      return tccLib;
    }

    // Сформировать виртуальное значение для доступа к настройкам через CM
    // (TabulatedTELA, TabulatedTELI, TCCLibrary, TCCType)
    private ICMVal GetVirtualVal(RC5ProtGroupSettings settings, string path, string alias, int ds, int? dp, bool throwExcp)
    {
      if (RC5ProtGroupSettings.DSInOC1_OC2_EF1_EF2_SEF_NSOC(ds))
      {
        // Виртуальный элемент TCCType
        if (alias == "TCCType")
        {
          RC5Val val = settings.GetVal(path, alias, ds, dp, throwExcp);
          if (val != null)
          {
            // A stored value inside the slot range is shown as the TCC type of the library in that
            // slot. If that slot has no library, nothing is returned here and the later alias
            // tests do not match either, so the caller shows the raw stored value.
            tccTypes_LastVer tccValue = (tccTypes_LastVer)val.AsInt;
            if (tccValue >= tccTypes_LastVer.ANSI1 && tccValue <= tccTypes_LastVer.User7)
            {
              RC5TccLib tccLibrary = GetRc5TccLib(settings, path, ds, throwExcp);
              if (tccLibrary != null)
              {
                RC5Val rval = RC5Val.CreateFromUIVal((int)tccLibrary.GetTCCType(), val.iVT, null, null, val.DS, val.DP);
                return rval;
              }
            }
            else
            {
              // Values outside the slot range are shown with an offset of 1000 added, and
              // SetActualTCCType subtracts the same 1000 on merge. A stored n is shown as
              // eTCCTypes n+1000 and written back as n.
              eTCCTypes testVal = (eTCCTypes)((int)tccValue + 1000);
              RC5Val rval = RC5Val.CreateFromUIVal((int)testVal, val.iVT, null, null, val.DS, val.DP);
              return rval;
            }
          }
        }

        // Виртуальный элемент TCCLibrary
        if (alias == "TCCLibrary")
        {
          // The library selection is shown as the UniqueKey string of the library in the group's
          // slot. GetReferencedTCCLibKeys and SetActualTCCType read this value back to find
          // libraries.
          RC5TccLib tccLibrary = GetRc5TccLib(settings, path, ds, throwExcp);
          if (tccLibrary != null)
          {
            return RC5Val.CreateFromUIVal(tccLibrary.UniqueKey, (int)eVARENUM.VT_BSTR, null, null, ds, dp);
          }
        }

        // Виртуальный элемент TabulatedTELI, TabulatedTELA
        if (Helper.In(alias, "TabulatedTELA", "TabulatedTELI") && dp != null)
        {
          TCCPoint[] cp = settings.GetTabulatedTCCPoints(ds, (int)dp);
          string cpStr = TCCLibraryTabular.PointsToString(cp);
          return RC5Val.CreateFromUIVal(cpStr, (int)eVARENUM.VT_BSTR, null, null, ds, dp);
        }
      }
      return null;
    }

    // Доступ к настройкам
    private ICMVal GetVal(string path, string alias, int? lastDS, int? lastDP, bool throwExcp = false)
    {
      if (Helper.IsEmpty(path)) { return null; }
      RC5BaseSettings stngs = GetSettingsSubset(path, false, null);
      if (stngs == null) { return null; }

      ICMVal val;

      // Попытка сформировать виртуальные элементы
      if (stngs is RC5ProtGroupSettings && lastDS != null)
      {
        val = GetVirtualVal((RC5ProtGroupSettings)stngs, path, alias, (int)lastDS, lastDP, throwExcp);
        if (val != null) { return val; };
      }

      // A non-virtual stored value gets its subset's firmware version attached, so later scale and
      // unit conversions know which version the raw number was stored for.
      RC5Val rcVal = stngs.GetVal(path, alias, lastDS, lastDP, throwExcp);
      if (rcVal != null)
      {
        rcVal.SetStngsFwVer(stngs.GetFwVerMPM());
      }
      return rcVal;
    }

    // Получить информацию об изменениях для указанного узла
    private RC5ValChange GetValChange(StructTreeNode node)
    {
      // Looks the change up by the same unique key that SetVal stores it under. Returns null when
      // the node has no pending edit.
      string uk = RC5ValChange.GetUniqueKey(node);
      if (Changes.ContainsKey(uk))
      {
        return Changes[uk];
      }
      else { return null; }
    }


    // Получить значение с учетом изменений (если изменения есть)
    public ICMVal GetVal(StructTreeNode node, System.Version fwVer, bool throwExcp = false, bool noCache = false)
    {
      // A null node yields null rather than an exception.
      if (node == null) { return null; }

      // noCache bypasses both the cache and any pending change and returns the stored or virtual
      // value. The ActualizeFwDependent... methods need exactly that.
      if (noCache)
      {
        return GetVal(node.Path, node.Alias, node.iLastDS, node.iLastDP, throwExcp);
      }

      ICMVal val;
      if (ValCache.TryGetValue(node.NodeId, out val)) { return val; };

      // A null placeholder goes in before the value is computed, so a nested request for the same
      // node during that computation returns null instead of recursing. Add cannot collide because
      // TryGetValue just failed.
      ValCache.Add(node.NodeId, null);

      ICMVal res = null;

      RC5ValChange chng = GetValChange(node);

      if (chng == null)
      {
        res = GetVal(node.Path, node.Alias, node.iLastDS, node.iLastDP, throwExcp);
      }
      else
      {
        // The change's CM value is filled lazily, once, from the stored value, so it carries the
        // value that was in place before the edit.
        if (!chng.IsCMValueInitialized)
        {
          ICMVal readedVal = GetVal(node.Path, node.Alias, node.iLastDS, node.iLastDP, throwExcp);
          if (readedVal != null)
          {
            chng.SetCMValue(readedVal, node, fwVer);
          }
        }
        res = chng;
      }

      ValCache[node.NodeId] = res;
      return res;
    }

    // SetUIVal
    public void SetVal(StructTreeNode node, System.Version fwVer, object val, bool userInput)
    {
      string uk = RC5ValChange.GetUniqueKey(node);
      if (!Changes.ContainsKey(uk))
      {
        // This read may store the plain stored value in ValCache. The last line of the method
        // overwrites that entry with the change.
        RC5Val orig = GetVal(node, fwVer) as RC5Val;
        if (orig == null)
        {
          // Если значение зависит от версии прошивки фиксируем и версию
          if (node.IsScaleFwDependent || node.IsValUnitsFwDependent)
          {
            RC5BaseSettings stngs = GetSettingsSubset(node.Path);
            System.Version stngsFwVer = stngs == null ? null : stngs.GetFwVerMPM();
            orig = RC5Val.CreateFromUIVal(val, node, fwVer, stngsFwVer);
          }
          else
          {
            orig = RC5Val.CreateFromUIVal(val, node, fwVer, null);
          }
        }
        RC5ValChange change = new RC5ValChange(node, orig, userInput);
        Changes.Add(uk, change);
      }
      Changes[uk].SetUIValue(val, node, userInput, fwVer);
      // From here on, GetVal(node) returns the change until MergeChanges clears the cache or
      // FilterValuesAndChanges drops the change.
      ValCache[node.NodeId] = Changes[uk];
    }

    #region TCC
    /// <summary>
    /// Matches a library by UniqueKey among the stored libraries only. Pending library edits are
    /// not searched here.
    /// </summary>
    private RC5TccLib GetTCC(string uniqueKey)
    {
      if (TCC != null && TCC.Libs != null && TCC.Libs.Count > 0)
      {
        return TCC.Libs.FirstOrDefault(o => o.UniqueKey == uniqueKey);
      }
      return null;
    }

    /// <summary>
    /// Takes the key of a pending UniqueKey change in a library slot and derives its sibling keys
    /// by replacing the ".&lt;UNIQUEKEY&gt;." segment with ".&lt;PARAMETERS&gt;." and
    /// ".&lt;MMINAME&gt;.". A library is built only when both siblings exist and the parameters are
    /// non-empty.
    /// </summary>
    private OBDETO.Data.TCC.TCCLibrary CreateTCCLibFromChanges(string uniqueKeyChangePath)
    {
      string uniqueKeyPath = uniqueKeyChangePath;
      string uniqueKeyPartForReplace = Helper.Fill(".{0}.", RC5Val.UNIQUEKEY);
      string paramPath = uniqueKeyPath.Replace(uniqueKeyPartForReplace, Helper.Fill(".{0}.", RC5Val.PARAMETERS));
      RC5ValChange _param;
      if (Changes.TryGetValue(paramPath, out _param))
      {
        string _paramStr = _param.Val;
        if (!Helper.IsEmpty(_paramStr))
        {
          string mmiNamePath = uniqueKeyChangePath;
          uniqueKeyPartForReplace = Helper.Fill(".{0}.", RC5Val.UNIQUEKEY);
          paramPath = mmiNamePath.Replace(uniqueKeyPartForReplace, Helper.Fill(".{0}.", RC5Val.MMINAME));
          RC5ValChange _mmi;
          if (Changes.TryGetValue(paramPath, out _mmi))
          {
            string _mmiStr = _mmi.Val;
            // Parsers are tried in the order ANSI, IEC, TELI, Tabular; the first non-null result
            // is returned, and null means none accepted the parameter text.
            TCCLibrary tccLib = TCCLibraryANSI.CreateFromString(_paramStr, _mmiStr);
            if (tccLib == null) { tccLib = TCCLibraryIEC.CreateFromString(_paramStr, _mmiStr); }
            if (tccLib == null) { tccLib = TCCLibraryTELI.CreateFromString(_paramStr, _mmiStr); }
            if (tccLib == null) { tccLib = TCCLibraryTabular.CreateFromString(_paramStr, _mmiStr); }
            return tccLib;
          }
        }
      }
      return null;
    }

    // Получить исходный текст ВАХ TCC-библиотеки
    public TCCLibrary GetTCCLib(string uniqueKey)
    {
      if (Helper.IsEmpty(uniqueKey)) { return null; }

      RC5TccLib tcc = GetTCC(uniqueKey);
      if (tcc != null) { return tcc.ToTCCLibrary(); }

      if (Changes != null)
      {
        foreach (var chng in Changes)
        {
          if (chng.Key.Contains(".Prot.TCCLibs") && chng.Value.Alias == RC5Val.UNIQUEKEY && chng.Value.Val == uniqueKey)
          {
            TCCLibrary tccLib = CreateTCCLibFromChanges(chng.Key);
            return tccLib;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Searches like GetTCCLib but returns only the name: the stored library's Name, or the pending
    /// MMI name change of the matching slot. A matching slot without a name change stops the search
    /// and gives null.
    /// </summary>
    public string GetTCCLibName(string uniqueKey)
    {
      RC5TccLib tcc = GetTCC(uniqueKey);
      if (tcc != null) { return tcc.Name; }

      if (Changes != null)
      {
        foreach (var chng in Changes)
        {
          if (chng.Key.Contains(PATHMARKER_TCCLibSlot) && chng.Value.Alias == RC5Val.UNIQUEKEY)
          {
            string libUniqueKey = chng.Value.Val;
            if (libUniqueKey == uniqueKey)
            {
              string uniqueKeyPath = chng.Key;
              string uniqueKeyPartForReplace = Helper.Fill(".{0}.", RC5Val.UNIQUEKEY);
              string mmiNamePath = uniqueKeyPath.Replace(uniqueKeyPartForReplace, Helper.Fill(".{0}.", RC5Val.MMINAME));
              RC5ValChange _mmi;
              if (Changes.TryGetValue(mmiNamePath, out _mmi))
              {
                string _mmiStr = _mmi.Val;
                return _mmiStr;
              }
              break;
            }
          }
        }
      }
      return null;
    }

    // Получить словарь TCC-библиотек
    public Dictionary<int, TCCLibrary> GetTCCLibraryDict()
    {
      if (TCC == null) { return null; }
      return TCC.GetTCCLibraryDict();
    }

    // Получить список из параметров всех используемых TCC-библиотек
    public TCCLibrary[] GetTCCLibs()
    {
      List<TCCLibrary> res = new List<TCCLibrary>();
      if (TCC != null)
      {
        var libs = TCC.GetTCCLibs();
        if (libs != null)
        {
          res.AddRange(libs);
        }
      }
      if (Changes != null)
      {
        foreach (var chng in Changes)
        {
          if (chng.Key.Contains(PATHMARKER_TCCLibSlot) && chng.Value.Alias == RC5Val.UNIQUEKEY)
          {
            string uniqueKey = chng.Value.Val;
            if (uniqueKey != null && !TCCLibraryManager.Cached.ContainsKey(uniqueKey))
            {
              TCCLibrary tccLib = CreateTCCLibFromChanges(chng.Key);
              if (tccLib != null)
              {
                res.Add(tccLib);
              }
            }
          }
        }
      }
      return res.ToArray();
    }


    /// <summary>
    /// Collects every library key the settings refer to: the TCCLibrary value of each group node
    /// and the UniqueKey of each library slot. Reads go through GetVal, so pending edits count and
    /// ValCache is filled as a side effect.
    /// </summary>
    public string[] GetReferencedTCCLibKeys(int rcType)
    {
      List<string> res = new List<string>();
      StructTree meta = StructTreeCache.GetPreloadedStngsTree(rcType, eDevSeries.RC5);
      // Проверяем элементы LibName
      foreach (StructTreeNode node in meta.Nodes.Where(o => o.IsTCCLibrary))
      {
        ICMVal val = GetVal(node, null, false, false);
        if (val != null && !Helper.IsEmpty(val.Val)) { res.Add(val.Val); }
      }
      // Проверяем элементы UniqueKey
      StructTreeNode tccLibsNode = meta.Nodes.FirstOrDefault(o => o.IsTCCLibs);
      // Each child of the library container counts as a slot, and its UniqueKey child, when
      // present, holds the slot's key. Empty values are skipped, and Distinct removes keys that
      // appear several times.
      foreach (StructTreeNode tccLibNode in meta.GetChilds(tccLibsNode, true))
      {
        StructTreeNode ukNode = meta.GetChilds(tccLibNode, true).FirstOrDefault(o => o.Alias == RC5Val.UNIQUEKEY);
        if (ukNode != null)
        {
          ICMVal val = GetVal(ukNode, null, false, false);
          if (val != null && !Helper.IsEmpty(val.Val)) { res.Add(val.Val); }
        }
      }
      return res.Distinct().ToArray();
    }

    /// <summary>
    /// Replaces the whole library set. Hashes are computed on assignment, as LoadProt does after
    /// reading the file; null clears the set.
    /// </summary>
    public void SetTCCs(RC5TccLibSettings stngs)
    {
      TCC = stngs;
      if (TCC != null)
      {
        TCC.ComputeLibHashes();
      }
    }
    #endregion

    #region Merge and filter changes
    // Совместить с текущими значениями
    private static void MergeChange(RC5BaseSettings settings, RC5ValChange chng)
    {
      // Values are matched by DS/DP only, not by alias. A hit is overwritten in place; otherwise
      // the change is converted to a value stamped with the subset's firmware version and
      // appended.
      RC5Val rcVal = settings.Values.FirstOrDefault(o => o.DS == chng.DS && o.DP == chng.DP);
      if (rcVal != null) { rcVal.Val = chng.Val; }
      else
      {
        RC5Val newVal = chng.ToRCVal();
        newVal.SetStngsFwVer(settings.GetFwVerMPM());
        settings.Values.Add(newVal);
      }
    }

    /// <summary>
    /// Mode and Number edits at the same DS/DP are folded into one stored value. Mode absent or
    /// true stores the Number value (or keeps the current one if Number was not edited); Mode false
    /// stores "0". For example, Mode false with Number 5 gives "0", and Mode true with Number 5
    /// gives "5".
    /// </summary>
    private static void MergeChangesIOI(RC5CommsSettings settings, List<RC5ValChange> changedVals)
    {
      // Grouping uses the string "DS.DP", e.g. DS 3 and DP 7 give "3.7", so every alias at one
      // DS/DP lands in the same group.
      var changedsGroupedByDSDP = changedVals.GroupBy(o => Helper.Fill("{0}.{1}", o.DS, o.DP));
      List<RC5ValChange> toDel = new List<RC5ValChange>();
      foreach (var changedsOfDSDP in changedsGroupedByDSDP)
      {
        RC5ValChange modeChng = changedsOfDSDP.FirstOrDefault(o => o.Alias == "Mode");
        RC5ValChange numberChng = changedsOfDSDP.FirstOrDefault(o => o.Alias == "Number");
        if (modeChng != null || numberChng != null)
        {
          ushort DS = (modeChng ?? numberChng).DS;
          ushort DP = (modeChng ?? numberChng).DP;
          RC5Val modeVal = settings.Values.FirstOrDefault(o => o.DS == DS && o.DP == DP);
          // With no stored value and only a Mode edit, nothing is added, but the group is still
          // removed below.
          if (modeVal != null)
          {
            modeVal.Val = (modeChng == null || modeChng.AsBool) ? (numberChng ?? modeVal).Val : "0";
          }
          else if (numberChng != null)
          {
            RC5Val numberVal = numberChng.ToRCVal();
            numberVal.Val = (modeChng == null || modeChng.AsBool) ? numberVal.Val : "0";
            settings.Values.Add(numberVal);
          }
          // The whole group is consumed, including any other aliases at that DS/DP, so the generic
          // MergeChange loop never applies them.
          toDel.AddRange(changedsOfDSDP);
        }
      }
      if (toDel.Count > 0)
      {
        changedVals.RemoveAll(o => toDel.Contains(o));
      }
    }

    /// <summary>
    /// Edits whose path contains ".Points_" and resolves to a known point protocol type are written
    /// into the SCADAPointProtocols tree instead of the flat value list. Edits of unknown type stay
    /// in the list for the generic merge.
    /// </summary>
    private static void MergeChangesTCI(RC5CommsSettings settings, List<RC5ValChange> changedVals)
    {
      // Отдельно обработать поля типов точек
      Dictionary<commsProtocolTypes, List<RC5ValChange>> _protTypeSettings = new Dictionary<commsProtocolTypes, List<RC5ValChange>>();
      List<RC5ValChange> toDel = new List<RC5ValChange>();

      // Первый проход - отобрать элементы с путем  [Points_SEM ...]
      // Сложить их в _protTypeSettings
      foreach (RC5ValChange ch in changedVals)
      {
        if (ch.Path.Contains(".Points_"))
        {
          commsProtocolTypes pType = RC5CommsSettings.GetPointProtocolType(ch.Path);
          // Обработать только кэшированные
          if (pType != commsProtocolTypes.Unknown)
          {
            if (!_protTypeSettings.ContainsKey(pType))
            {
              _protTypeSettings.Add(pType, new List<RC5ValChange>());
            }
            _protTypeSettings[pType].Add(ch);
            toDel.Add(ch);
          }
        }
      }

      // Если были "Points_" - внести их в struct RC5PointProtocolCfg
      if (_protTypeSettings.Count > 0)
      {
        if (settings.SCADAPointProtocols == null)
        {
          settings.SCADAPointProtocols = new List<RC5PointProtocolCfg>();
        }

        // Удалить элементы "Points_", которые обработаны
        changedVals.RemoveAll(o => toDel.Contains(o));

        foreach (var kvp in _protTypeSettings)
        {
          List<RC5ValChange> changes = kvp.Value;

          foreach (RC5ValChange change in changes)
          {
            // The protocol, the point set and the point are each found by path or DP and created
            // if missing (the true arguments), so a first edit builds the whole chain.
            RC5PointProtocolCfg pCfg = settings.GetPointProtocolCfg(change.Path, true);
            if (pCfg != null)
            {
              RC5PointSetCfg pSCfg = RC5CommsSettings.GetPointSetCfg(change.Path, pCfg, true);
              if (pSCfg != null)
              {
                RC5PointCfg pC = pSCfg.GetPointCfg(change.DP, true);
                if (pC != null)
                {
                  pC.SetChangedValue(change, pCfg.ProtocolType, pSCfg.PointSetType);
                }
              }
            }
          }
        }
      }
    }

    // TCCLib нужно обрабатывать не как RC5Val-Changes 
    // т.к. нужно формировать всю TCC-библиотеку
    // например изменение UniqueKey требует замены целиком TCC библиотеки
    private static void MergeChangesTCCLibs(RC5TccLibSettings settings, List<RC5ValChange> changedVals)
    {
      List<RC5ValChange> toDel = new List<RC5ValChange>();
      Dictionary<int, List<RC5ValChange>> libChangesGroupedBySlot = new Dictionary<int, List<RC5ValChange>>();

      // 1-й проход, разделить элементы своего типа (лежат в контейнере с меткой PATHMARKER_TCCLibSlot)
      // сгруппировать их по номерам слотов
      foreach (RC5ValChange libChange in changedVals)
      {
        // Every change in a library slot is removed from the list, but only MMI name and UniqueKey
        // changes are acted on. Library content comes from TCCLibraryManager.Cached by key, so
        // parameter edits are not written directly.
        if (libChange.Path.Contains(PATHMARKER_TCCLibSlot))
        {
          toDel.Add(libChange);
          if (Helper.In(libChange.Alias, RC5Val.MMINAME, RC5Val.UNIQUEKEY))
          {
            // The slot number is the change's DS, and it becomes the Id of the library added for
            // that slot.
            ushort slot = libChange.DS;
            List<RC5ValChange> chngInSlot;
            if (!libChangesGroupedBySlot.TryGetValue(slot, out chngInSlot))
            {
              chngInSlot = new List<RC5ValChange>();
              libChangesGroupedBySlot.Add(slot, chngInSlot);
            }
            chngInSlot.Add(libChange);
          }
        }
      }
      // Удалить элементы, относящиеся к TCCLib-контейнеру
      if (toDel.Count > 0)
      {
        changedVals.RemoveAll(o => toDel.Contains(o));
      }

      // Для каждого слота обработать изменение UniqueKey
      // Если у слота уже есть библиотека - заменить - сначала удалить, потом добавить
      // Если UniqueKey пуст -> библиотека удаляется
      // Если нет - добавить сгенерированную библиотеку
      if (libChangesGroupedBySlot.Count > 0)
      {
        if (settings.Libs == null)
        {
          settings.Libs = new List<RC5TccLib>();
        }

        foreach (var kvp in libChangesGroupedBySlot)
        {
          int slotDS = kvp.Key;
          List<RC5ValChange> chngInLibSlots = kvp.Value;
          RC5ValChange chngUniqueKey = chngInLibSlots.FirstOrDefault(o => o.Alias == RC5Val.UNIQUEKEY);

          if (chngUniqueKey != null)
          {
            // Any existing library in the slot is removed first, so after an edit each slot holds
            // at most one library, or none when the new key is empty.
            RC5TccLib toReplace = settings.Libs.FirstOrDefault(o => o.Id == slotDS);
            if (toReplace != null)
            {
              settings.Libs.Remove(toReplace);
            }

            // UniqueKey есть в библиотеке
            string uKey = chngUniqueKey.Val;
            if (!Helper.IsEmpty(uKey))
            {
              if (TCCLibraryManager.Cached.ContainsKey(uKey))
              {
                TCCLibrary tccLib = TCCLibraryManager.Cached[uKey];
                RC5TccLib libRc5 = RC5TccLib.FromTCCLibrary(tccLib, slotDS);
                settings.Libs.Add(libRc5);
              }
              else
              {
                // A non-empty key that the library manager does not know aborts the whole merge at
                // this point.
                throw new Exception(Helper.Fill("TCC Library with UniqueKey={0} was not found, slot={1}", uKey, chngUniqueKey.Path));
              }
            }
          }
          else
          {
            // A name edit is applied on its own only when the slot has no UniqueKey edit; with
            // both, the slot is rebuilt from the cached library and the name edit is not applied.
            RC5ValChange chngMMIName = chngInLibSlots.FirstOrDefault(o => o.Alias == RC5Val.MMINAME);
            if (chngMMIName != null)
            {
              RC5TccLib toChangeMMIName = settings.Libs.FirstOrDefault(o => o.Id == slotDS);
              if (toChangeMMIName != null)
              {
                toChangeMMIName.Name = chngMMIName.Val;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Rewrites the stored TCC type of every TCCType node from the shown value. Library-based types
    /// store the Id of the library whose UniqueKey the dependent TCCLibrary node shows; other types
    /// store the shown value minus 1000. It runs after library slots are merged, so newly set
    /// libraries can be resolved.
    /// </summary>
    private static void SetActualTCCType(RC5Settings stngObj, int rcType)
    {
      StructTree stngTree = StructTreeCache.GetPreloadedStngsTree(rcType, eDevSeries.RC5);
      var tccTypeNodes = stngTree.Nodes.Where(o => o.IsTCCType).ToArray();

      foreach (StructTreeNode tccTypeNode in tccTypeNodes)
      {
        // GetVal returns a pending change when one exists, so a user-edited TCCType takes effect
        // through this step. That is why MergeChangesProtGroup can then drop TCCType and
        // TCCLibrary edits.
        ICMVal val = stngObj.GetVal(tccTypeNode, null, false, false);
        if (val != null)
        {
          eTCCTypes tccType = (eTCCTypes)val.AsInt;
          // -1 marks "not resolved", e.g. when no stored library carries the selected key, and in
          // that case the stored type is left unchanged.
          int realVal = -1;
          if (Helper.In(tccType, eTCCTypes.TimerBased, eTCCTypes.SinglePointDef, eTCCTypes.TabulatedTELA, eTCCTypes.TabulatedTELI))
          {
            // Получить библиотеку
            StructTreeNode tccLibNode = stngTree.GetNodeDependencies(tccTypeNode).FirstOrDefault(o => o.IsTCCLibrary);
            if (tccLibNode != null)
            {
              ICMVal tccLibVal = stngObj.GetVal(tccLibNode, null, false, false);
              if (tccLibVal != null)
              {
                string libKey = tccLibVal.Val;
                if (!Helper.IsEmpty(libKey))
                {
                  if (stngObj.TCC != null && stngObj.TCC.Libs != null)
                  {
                    RC5TccLib tccLib = stngObj.TCC.Libs.FirstOrDefault(o => o.UniqueKey == libKey);
                    if (tccLib != null)
                    {
                      realVal = tccLib.Id;
                    }
                  }
                }
              }
            }
          }
          else
          {
            realVal = (int)tccType - 1000;
          }
          if (realVal >= 0)
          {
            RC5BaseSettings stngs = stngObj.GetSettingsSubset(tccTypeNode.Path);
            // The subset is read directly, bypassing the virtual mapping, so this is the raw
            // stored number. It is created when missing and otherwise overwritten in UI form.
            RC5Val stngVal = stngs.GetVal(tccTypeNode.Path, tccTypeNode.Alias, tccTypeNode.iLastDS, tccTypeNode.iLastDP, false);
            if (stngVal == null)
            {
              stngVal = RC5Val.CreateFromUIVal(realVal, tccTypeNode, null, null);
              stngs.Values.Add(stngVal);
            }
            else
            {
              stngVal.SetUIValue(realVal, tccTypeNode, null);
            }
          }
        }
      }
    }

    // Совместить с текущими значениями
    private static void MergeChangesProtGroup(RC5Settings stngObj, RC5ProtGroupSettings settings, List<RC5ValChange> changedVals)
    {
      List<RC5ValChange> toDel = new List<RC5ValChange>();
      foreach (RC5ValChange chng in changedVals)
      {
        if (RC5ProtGroupSettings.DSInOC1_OC2_EF1_EF2_SEF_NSOC(chng.DS))
        {
          if (chng.Alias == "TCCLibrary" && RC5ProtGroupSettings.DPIsTCCLibrary(chng.DP))
          {
            // Никаких действий - нельзя менять библиотеку в группе
            toDel.Add(chng);
          }
          else if (chng.Alias == "TCCType")
          {
            // Никаких действий, тип TCC определяется библиотекой
            toDel.Add(chng);
          }
          else if (Helper.In(chng.Alias, "TabulatedTELI", "TabulatedTELA"))
          {
            TCCPoint[] points = TCCLibraryTabular.PointsFromString(chng.Val);
            settings.SetTabulatedTCCPoints(points, chng.DS, chng.DP);
            toDel.Add(chng);
          }
        }
      }
      if (toDel.Count > 0)
      {
        changedVals.RemoveAll(o => toDel.Contains(o));
      }
    }

    /// <summary>
    /// Removes every edit whose path contains ".UDDG." and applies only Name, GroupName and
    /// XMLDATA, grouped by DS slot. Since MergeChanges skips the generic merge for this subset,
    /// other UDDG aliases are dropped.
    /// </summary>
    private static void MergeChangesUDDG(RC5Settings stngObj, RC5UddgDataWrapper settings, List<RC5ValChange> changedVals)
    {
      List<RC5ValChange> toDel = new List<RC5ValChange>();

      // Группировка по DS
      Dictionary<int, List<RC5ValChange>> uddgChangesGroupedBySlot = new Dictionary<int, List<RC5ValChange>>();

      // 1-й проход, разделить элементы своего типа (лежат в контейнере с меткой PATHMARKER_UDDG)
      // сгруппировать их по номерам слотов
      foreach (RC5ValChange uddgChange in changedVals)
      {
        if (uddgChange.Path.Contains(PATHMARKER_UDDG))
        {
          toDel.Add(uddgChange);
          if (Helper.In(uddgChange.Alias, "Name", "GroupName", RC5UddgStorageData.XMLDATA))
          {
            ushort slot = uddgChange.DS;
            List<RC5ValChange> chngInSlot;
            if (!uddgChangesGroupedBySlot.TryGetValue(slot, out chngInSlot))
            {
              chngInSlot = new List<RC5ValChange>();
              uddgChangesGroupedBySlot.Add(slot, chngInSlot);
            }
            chngInSlot.Add(uddgChange);
          }
        }
      }
      // Удалить элементы, относящиеся к UDDG-контейнеру
      if (toDel.Count > 0)
      {
        changedVals.RemoveAll(o => toDel.Contains(o));
      }

      if (uddgChangesGroupedBySlot.Count == 0) { return; }

      // Для каждого слота обработать
      foreach (var kvp in uddgChangesGroupedBySlot)
      {
        int slotDS = kvp.Key;
        List<RC5ValChange> chngInLibSlots = kvp.Value;

        // A missing scheme is created with Id set to the slot, cast to byte, and added before its
        // fields are set.
        UDDGSchema scheme = settings.Data.GetScheme(slotDS);
        if (scheme == null)
        {
          scheme = new UDDGSchema();
          scheme.Id = (byte)slotDS;
          settings.Data.AddScheme(scheme);
        }

        // Name
        RC5ValChange chngName = chngInLibSlots.FirstOrDefault(o => o.Alias == "Name");
        if (chngName != null)
        {
          scheme.Name = chngName.Val;
        }

        // GroupName
        RC5ValChange chngGroupName = chngInLibSlots.FirstOrDefault(o => o.Alias == "GroupName");
        if (chngGroupName != null)
        {
          scheme.GroupName = chngGroupName.Val;
        }

        // XmlData
        RC5ValChange chngXmlData = chngInLibSlots.FirstOrDefault(o => o.Alias == RC5UddgStorageData.XMLDATA);
        if (chngXmlData != null)
        {
          // An empty XML edit clears the circuit; any other text replaces it with the parsed
          // circuit.
          if (Helper.IsEmpty(chngXmlData.Val)) { scheme.Circuit = null; }
          else
            scheme.Circuit = UDDGCircuit.FromXml(chngXmlData.Val);
        }
      }
    }



    /// <summary>
    /// Maps each change to the subset its path selects, creating missing subsets when asked.
    /// Changes with no subset either raise an exception or are skipped, depending on throwExp.
    /// </summary>
    private static Dictionary<RC5BaseSettings, List<RC5ValChange>> GroupChangesBySettings(RC5Settings stngObj,
      IEnumerable<RC5ValChange> changes, bool throwExp, bool createStngsSubsetIfNotExists, string fwVerStrForNewlyCreated)
    {   // Сгруппировать по разделу
      Dictionary<RC5BaseSettings, List<RC5ValChange>> groupedByPart = new Dictionary<RC5BaseSettings, List<RC5ValChange>>();
      foreach (RC5ValChange chng in changes)
      {
        RC5BaseSettings setts = stngObj.GetSettingsSubset(chng.Path, createStngsSubsetIfNotExists, fwVerStrForNewlyCreated);
        if (setts != null)
        {
          if (!groupedByPart.ContainsKey(setts))
          {
            groupedByPart.Add(setts, new List<RC5ValChange>());
          }
          groupedByPart[setts].Add(chng);
        }
        else if (throwExp)
        {
          throw new Exception(Helper.Fill("Can't find settings subset for changed RCVal {0}.{1}", chng.Path, chng.Alias));
        }
      }
      return groupedByPart;
    }

    // Совместить с текущими значениями
    private static void MergeChanges(RC5Settings stngObj, IEnumerable<RC5ValChange> changes,
      int rcType, string fwVerStrForNewlyCreated)
    {

      // The grouped lists are copies, so the handlers' RemoveAll calls do not touch the Changes
      // dictionary the changes came from.
      Dictionary<RC5BaseSettings, List<RC5ValChange>> groupedBySubsets =
        GroupChangesBySettings(stngObj, changes, true, true, fwVerStrForNewlyCreated);

      foreach (var kvp in groupedBySubsets)
      {
        RC5BaseSettings stngsSubset = kvp.Key;
        List<RC5ValChange> changesInSubset = kvp.Value;
        if (stngsSubset is RC5TccLibSettings)
        {
          MergeChangesTCCLibs((RC5TccLibSettings)stngsSubset, changesInSubset);
        }
      }

      SetActualTCCType(stngObj, rcType);

      foreach (var kvp in groupedBySubsets)
      {
        RC5BaseSettings stngsSubset = kvp.Key;
        List<RC5ValChange> changesInSubset = kvp.Value;
        // Values is created before the handlers run, because both MergeChange and the IOI handler
        // search and append to it.
        if (stngsSubset.Values == null)
        {
          stngsSubset.Values = new List<RC5Val>();
        }

        if ((stngsSubset is RC5CommsSettings) && ((RC5CommsSettings)stngsSubset).Protocol == eCommsProtocols.IOI)
        {
          MergeChangesIOI((RC5CommsSettings)stngsSubset, changesInSubset);
        }
        else if ((stngsSubset is RC5CommsSettings) && ((RC5CommsSettings)stngsSubset).Protocol == eCommsProtocols.TCI)
        {
          MergeChangesTCI((RC5CommsSettings)stngsSubset, changesInSubset);
        }
        else if (stngsSubset is RC5ProtGroupSettings)
        {
          MergeChangesProtGroup(stngObj, (RC5ProtGroupSettings)stngsSubset, changesInSubset);
        }
        else if (stngsSubset is RC5TccLibSettings) { continue; }
        else if (stngsSubset is RC5UddgDataWrapper)
        {
          MergeChangesUDDG(stngObj, (RC5UddgDataWrapper)stngsSubset, changesInSubset);
          continue;
        }

        foreach (RC5ValChange valChng in changesInSubset)
        {
          MergeChange(stngsSubset, valChng);
        }
      }
    }

    /// <summary>
    /// After merging, the cache and the pending edits are cleared, so later reads see only stored
    /// values. If the merge throws, these clears are not reached.
    /// </summary>
    public void MergeChanges(int rcType, string fwVerStr)
    {
      MergeChanges(this, Changes.Values, rcType, fwVerStr);
      ValCache.Clear();
      Changes.Clear();
    }

    // Получить список изменений
    public ICMValChange[] GetChanges(bool notSaved)
    {
      if (Changes == null)
      {
        return new ICMValChange[0];
      }
      if (notSaved) { return Changes.Values.Where(o => o.NotSaved == true).ToArray(); }
      else { return Changes.Values.ToArray(); }
    }
    #endregion

    #region Loading
    private void LoadSys(string path)
    {
      var settings = Helper.DeserializeFromFile<RC5CombinedSettings>(path);
      // The system file may hold several objects; the first RC5SystemSettings is taken, or null
      // when there is none.
      Sys = settings.Objects.Where(o => o is RC5SystemSettings).Select(o => (RC5SystemSettings)o).FirstOrDefault();
    }
    private void LoadComms(string path)
    {
      var settings = Helper.DeserializeFromFile<RC5CombinedSettings>(path);
      Comms = settings.Objects.Where(o => o is RC5CommsSettings).Select(o => (RC5CommsSettings)o).ToList();
    }
    /// <summary>
    /// Groups and the library set share one file, matching SaveProt. Point lists that
    /// ShouldSerializePoints reports as not to be written are emptied, and library hashes are
    /// computed after loading.
    /// </summary>
    private void LoadProt(string path)
    {
      var settings = Helper.DeserializeFromFile<RC5CombinedSettings>(path);
      ProtGrps = settings.Objects.Where(o => o is RC5ProtGroupSettings).Select(o => (RC5ProtGroupSettings)o).ToList();
      foreach (RC5ProtGroupSettings grp in ProtGrps)
      {
        if (grp.TCCs != null)
        {
          foreach (RC5Tcc tcc in grp.TCCs)
          {
            if (tcc.Points != null && !tcc.ShouldSerializePoints()) { tcc.Points.Clear(); }
          }
        }
      }
      var tccLibs = settings.Objects.Where(o => o is RC5TccLibSettings).FirstOrDefault();
      TCC = tccLibs == null ? null : tccLibs as RC5TccLibSettings;
      if (TCC != null)
      {
        TCC.ComputeLibHashes();
      }
    }
    private void LoadUDDG(string path)
    {
      // Uploaded files of the HistorySettings or Prepared kind are read as RC5UddgSettings first.
      // If that fails for any reason, the file is read as the storage wrapper; all other files use
      // the wrapper format directly.
      if (Helper.In(Kind, eCMSettingsKinds.HistorySettings, eCMSettingsKinds.Prepared) &&
        CMFilename.IsUploadedFile(path, eDevSeries.RC5))
      {
        // Файл содержит settings, если неудачно - считать как StorageData UDDG-данных
        try
        {
          RC5UddgSettings rc5uddgstngs = Helper.DeserializeFromFile<RC5UddgSettings>(path);
          UDDG = RC5UddgDataWrapper.Create(rc5uddgstngs);
        }
        catch (Exception)
        {
          UDDG = Helper.DeserializeFromFile<RC5UddgDataWrapper>(path);
        }
      }
      else
      {
        UDDG = Helper.DeserializeFromFile<RC5UddgDataWrapper>(path);
      }
    }

    /// <summary>
    /// Replaces all pending edits with those in the file. Paths are adjusted first, then each edit
    /// gets its subset's firmware version, and finally the edits are added by UniqueKey.
    /// </summary>
    private void LoadChanges(string path)
    {
      RC5ValChange[] changes = Helper.DeserializeFromFile<RC5ValChange[]>(path);
      Changes.Clear();

      foreach (RC5ValChange chng in changes)
      {
        // Проверка на старую версию, переименовать ".ME" -> ".Osc"
        if (chng.Alias == "OscillographySamplingRate" && chng.Path.EndsWith(".ME"))
        {
          // Replace rewrites every ".ME" in the path, e.g. "R.Sys.ME" becomes "R.Sys.Osc".
          chng.Path = chng.Path.Replace(".ME", ".Osc");
        }
      }

      // Subsets are neither created nor required here, so edits whose path has no loaded subset
      // keep no firmware version and are still added below.
      Dictionary<RC5BaseSettings, List<RC5ValChange>> changesBySettings =
        GroupChangesBySettings(this, changes, false, false, null);
      foreach (var kvp in changesBySettings)
      {
        RC5BaseSettings stngs = kvp.Key;
        System.Version fwVer = stngs.GetFwVerMPM();
        foreach (RC5ValChange chng in kvp.Value)
        {
          chng.SetStngsFwVer(fwVer);
        }
      }

      foreach (RC5ValChange chng in changes)
      {
        if (chng != null)
        {
          chng.NotSaved = false;
          if (chng.Val != null && chng.Alias == RC5UddgStorageData.XMLDATA && Metabase.IsUDDGSlotPath(chng.Path))
          {
            // For UDDG slot XML, this exact header text is rewritten to drop its DevSeries
            // attribute; any other text is left unchanged.
            chng.Val = chng.Val.Replace("Version=\"1\" DevSeries=\"RC5\">", "Version=\"1\">");
          }
          try
          {
            // Two edits with the same key raise an exception naming the key; edits added before it
            // stay in Changes.
            Changes.Add(chng.UniqueKey, chng);
          }
          catch (Exception)
          {
            throw new Exception(Helper.Fill("Non unique change-item {0}", chng.UniqueKey));
          }
        }
      }
    }

    /// <summary>
    /// Dispatches a file to its loader by kind; a kind outside the four handled ones throws.
    /// </summary>
    private void Load(eWellknownObjects wko, string path)
    {
      switch (wko)
      {
        case eWellknownObjects.commSettings:
          LoadComms(path);
          break;
        case eWellknownObjects.protSettings:
          LoadProt(path);
          break;
        case eWellknownObjects.systemSettings:
          LoadSys(path);
          break;
        case eWellknownObjects.usoDesigner:
          LoadUDDG(path);
          break;
        default:
          throw new Exception(Helper.Fill("Unsupported wko={0} for load settings", wko));
      }
    }
    #endregion

    #region Saving
    private void SaveSys(string path, string fwVer, DateTime? time)
    {
      // With no system subset, nothing is written and any existing file is left as it is.
      if (Sys == null) { return; }

      Sys.SortValues();
      RC5CombinedSettings tocs = new RC5CombinedSettings(fileTypes_LastVer.SystemSettings_V);
      tocs.Objects = new List<RC5BaseSettings>();
      tocs.Objects.Add(Sys);

      // Version and time are stamped on the file wrapper only when given; Save passes a null time,
      // SaveAsHistory passes a real one.
      if (fwVer != null) { tocs.SetFwVerMPM(fwVer); }
      if (time != null) { tocs.SetTime((DateTime)time); }
      Helper.Serialize(tocs, path);
    }

    private void SaveComms(string path, string fwVer, DateTime? time)
    {
      if (Comms == null) { return; }

      RC5CombinedSettings tocs = new RC5CombinedSettings(fileTypes_LastVer.CommsSettings_V);

      foreach (RC5CommsSettings cs in Comms)
      {
        cs.SortValues();
        // SetProtocol runs on each subset before it is written, and subsets are written in
        // Protocol order regardless of list order.
        cs.SetProtocol();
      }

      tocs.Objects = Comms.OrderBy(o => o.Protocol).Select(o => (RC5BaseSettings)o).ToList();

      if (fwVer != null) { tocs.SetFwVerMPM(fwVer); }
      if (time != null) { tocs.SetTime((DateTime)time); }
      Helper.Serialize(tocs, path);
    }

    private void SaveProt(string path, string fwVer, DateTime? time)
    {
      // Unlike the other savers, this always writes a file: Objects stays null when there are
      // neither groups nor libraries, and the library set is added only when it holds at least one
      // library.
      RC5CombinedSettings tocs = new RC5CombinedSettings(fileTypes_LastVer.ProtSettings_V);

      if (ProtGrps != null)
      {
        foreach (RC5ProtGroupSettings grp in ProtGrps)
        {
          grp.SortValues();
        }
        tocs.Objects = ProtGrps.OrderBy(o => o.GroupNo).Select(o => (RC5BaseSettings)o).ToList();
      }
      if (TCC != null && TCC.Libs != null && TCC.Libs.Count > 0)
      {
        TCC.SortValues();
        if (tocs.Objects == null) { tocs.Objects = new List<RC5BaseSettings>(); }
        tocs.Objects.Add(TCC);
      }
      if (fwVer != null) { tocs.SetFwVerMPM(fwVer); }
      if (time != null) { tocs.SetTime((DateTime)time); }
      Helper.Serialize(tocs, path);
    }

    private void SaveUDDG(string path, string fwVer, DateTime? time)
    {
      if (UDDG == null) { return; }

      UDDG.SortValues();
      // The version and time are stamped on the UDDG wrapper itself, because in the storage format
      // the wrapper is the file root.
      if (fwVer != null) { UDDG.SetFwVerMPM(fwVer); }
      if (time != null) { UDDG.SetTime((DateTime)time); }

      // The settings format is written for the Prepared kind or for uploaded paths, using an MPM
      // version derived from fwVer. LoadUDDG reads that format back only for HistorySettings or
      // Prepared uploaded files, falling back to the wrapper format.
      if (Kind == eCMSettingsKinds.Prepared || CMFilename.IsUploadedFile(path, eDevSeries.RC5))
      {
        // Файл settings
        System.Version mpmVer = RC5HardwareInfo.GetMPMVer(fwVer);
        RC5UddgSettings lastReadSettings = RC5UddgHelper.ConvertToSettings(UDDG.Data, mpmVer);
        if (fwVer != null) { lastReadSettings.SetFwVerMPM(fwVer); }
        if (time != null) { lastReadSettings.SetTime((DateTime)time); }
        Helper.Serialize(lastReadSettings, path);
      }
      else
      {
        // Старый формат — UddgStorageData
        Helper.Serialize(UDDG, path);
      }
    }

    /// <summary>
    /// A null list writes every edit; an empty list writes nothing. Otherwise the file holds edits
    /// already saved plus the listed unsaved ones. For example, with a saved, b and c unsaved and
    /// list {b}, the file has a and b, and c stays NotSaved in memory.
    /// </summary>
    private void SaveChanges(string path, IEnumerable<ICMValChange> changesToSave)
    {
      if (Changes == null) { return; }
      if (changesToSave != null && changesToSave.Count() == 0) { return; }
      RC5ValChange[] rcvals = null;

      if (changesToSave != null)
      {
        rcvals = Changes.Values.
          Where(o => o.NotSaved == false || (o.NotSaved == true && changesToSave.Contains(o))).
          ToArray();
      }
      else
      {
        rcvals = Changes.Values.ToArray();
      }

      Helper.Serialize(rcvals, path);
      // Only the edits just written are marked saved.
      foreach (var chng in rcvals) { chng.NotSaved = false; };
    }


    private void Save(eWellknownObjects wko, string path, string fwVer, DateTime? time)
    {
      switch (wko)
      {
        case eWellknownObjects.commSettings:
          SaveComms(path, fwVer, time);
          break;
        case eWellknownObjects.protSettings:
          SaveProt(path, fwVer, time);
          break;
        case eWellknownObjects.systemSettings:
          SaveSys(path, fwVer, time);
          break;
        case eWellknownObjects.usoDesigner:
          SaveUDDG(path, fwVer, time);
          break;
        default:
          throw new Exception(Helper.Fill("Unsupported wko={0} for save settings", wko));
      }
    }
    #endregion

    #region Cloning
    /// <summary>
    /// Deep-copies every subset and edit and gives the copy a fresh empty cache. Comms and groups
    /// are re-sorted, so GetTime and GetFwVersion on the clone read the lowest protocol and the
    /// lowest group number. clearObjVer zeroes each subset's DataVersion.
    /// </summary>
    public RC5Settings Clone(bool clearObjVer = false, eCMSettingsKinds? kind = null)
    {
      // MemberwiseClone copies Kind and the references; every reference set is then replaced
      // below, so the clone shares no subset, list or dictionary with this object.
      RC5Settings res = (RC5Settings)this.MemberwiseClone();
      if (kind != null) { res.Kind = (eCMSettingsKinds)kind; }
      if (Sys != null)
      {
        res.Sys = Sys.Clone();
        if (clearObjVer) { res.Sys.DataVersion = 0; }
      }
      if (Comms != null)
      {
        res.Comms = Comms.Select(o => o.Clone()).OrderBy(o => (int)o.Protocol).ToList();
        if (clearObjVer)
        {
          res.Comms.ForEach(o => { o.DataVersion = 0; });
        }
      }
      if (ProtGrps != null)
      {
        res.ProtGrps = ProtGrps.Select(o => o.Clone()).OrderBy(o => o.GroupNo).ToList();
        if (clearObjVer)
        {
          res.ProtGrps.ForEach(o => { o.DataVersion = 0; });
        }
      }
      if (TCC != null)
      {
        res.TCC = (RC5TccLibSettings)TCC.Clone();
        if (clearObjVer)
        {
          res.TCC.DataVersion = 0;
        }
      }
      if (UDDG != null)
      {
        res.UDDG = (RC5UddgDataWrapper)UDDG.Clone();
        if (clearObjVer)
        {
          res.UDDG.DataVersion = 0;
        }
      }
      res.ValCache = new Dictionary<int, ICMVal>();
      res.Changes = new Dictionary<string, RC5ValChange>();
      foreach (var vch in Changes)
      {
        res.Changes.Add(vch.Key, vch.Value.Clone());
      }
      return res;
    }

    /// <summary>
    /// The clone is always of the CurrentSettings kind with data versions cleared.
    /// </summary>
    ICMSettings ICMSettings.CloneForMergeChanges()
    {
      return this.Clone(true, eCMSettingsKinds.CurrentSettings);
    }
    #endregion

    #region Filterring
    /// <summary>
    /// Keeps only the edits whose key equals the unique key of one of the given nodes, then lets
    /// each subset filter its own values against the nodes that map to it. Subsets no node maps to
    /// are not filtered.
    /// </summary>
    private void FilterValuesAndChanges(IEnumerable<StructTreeNode> nodes)
    {
      // Удаляем уже не используемые значения и изменения

      // Изменения
      if (Changes != null)
      {
        List<string> chngsToDel = new List<string>();
        string[] selectedPaths = nodes.Select(o => RC5ValChange.GetUniqueKey(o)).ToArray();
        foreach (var kvp in Changes)
        {
          if (!selectedPaths.Contains(kvp.Key))
          {
            chngsToDel.Add(kvp.Key);
          }
        }
        foreach (string chngKey in chngsToDel)
        {
          Changes.Remove(chngKey);
        }
      }

      // Значения
      Dictionary<RC5BaseSettings, List<StructTreeNode>> valuesGroupedBySubsets
        = new Dictionary<RC5BaseSettings, List<StructTreeNode>>();
      foreach (StructTreeNode str in nodes)
      {
        RC5BaseSettings stngsSubset = GetSettingsSubset(str.Path, false, null);
        if (stngsSubset != null)
        {
          if (!valuesGroupedBySubsets.ContainsKey(stngsSubset))
          {
            valuesGroupedBySubsets.Add(stngsSubset, new List<StructTreeNode>());
          }
          valuesGroupedBySubsets[stngsSubset].Add(str);
        }
      }

      foreach (var kvp in valuesGroupedBySubsets)
      {
        RC5BaseSettings theSubset = kvp.Key;
        List<StructTreeNode> nodesInOneSubset = kvp.Value;
        theSubset.FilterValues(nodesInOneSubset);
      }
    }

    /// <summary>
    /// Keeps edits whose key starts with any selected path, as plain string prefixes: "R.Prot"
    /// keeps "R.Prot.Group1.X" and also "R.ProtX". The dictionary is replaced only when something
    /// was dropped.
    /// </summary>
    private void FilterChanges(string[] selectedPaths)
    {
      if (Changes != null && Changes.Count > 0)
      {
        Dictionary<string, RC5ValChange> filteredChanges = new Dictionary<string, RC5ValChange>();
        foreach (var kvp in Changes)
        {
          foreach (string ploy in selectedPaths)
          {
            if (kvp.Key.StartsWith(ploy))
            {
              filteredChanges.Add(kvp.Key, kvp.Value);
              break;
            }
          }
        }
        if (filteredChanges.Count != Changes.Count)
        {
          Changes = filteredChanges;
        }
      }
    }
    #endregion

    #region Loading/Saving/Preparing for save/Upload
    #region Static
    public static bool SettingsExists(IWellknownObjectStorage storage,
      eCMSettingsKinds kind, TEL.Common.eWellknownObjects wko)
    {
      // The false argument is passed to GetSettingPath here and in both loaders, while the save
      // paths pass true.
      string path = storage.GetSettingPath(wko, kind, false);
      return !Helper.IsEmpty(path) && File.Exists(path);
    }

    /// <summary>
    /// Returns null when none of the files exist. A file that exists creates the object even if
    /// loadFor skips it, and system settings are loaded with any loadFor. Pending edits are read
    /// only for the CurrentSettings kind.
    /// </summary>
    public static RC5Settings Load(IWellknownObjectStorage storage,
      eCMSettingsKinds kind, TEL.Common.eWellknownObjects? loadFor)
    {
      RC5Settings res = null;
      foreach (TEL.Common.eWellknownObjects wko in SupportedWkos)
      {
        string path = storage.GetSettingPath(wko, kind, false);
        if (!Helper.IsEmpty(path) && File.Exists(path))
        {
          if (res == null)
          {
            res = new RC5Settings();
            res.Kind = kind;
          }
          if (loadFor == null || wko == loadFor.Value || wko == TEL.Common.eWellknownObjects.systemSettings)
          {
            res.Load(wko, path);
          }
        }
      }
      if (kind == eCMSettingsKinds.CurrentSettings)
      {
        string path = storage.GetSettingsChangesPath(false);
        if (File.Exists(path))
        {
          if (res == null)
          {
            res = new RC5Settings();
            res.Kind = kind;
          }
          res.LoadChanges(path);
        }
      }
      return res;
    }

    /// <summary>
    /// Loads only the requested kind plus system settings. Kind is set to HistorySettings before
    /// loading, so LoadUDDG can accept the uploaded settings format.
    /// </summary>
    public static ICMSettings LoadAsHistory(Dictionary<TEL.Common.eWellknownObjects, CMFilename> files, TEL.Common.eWellknownObjects loadFor)
    {
      RC5Settings res = null;
      foreach (var kvp in files)
      {
        TEL.Common.eWellknownObjects wko = kvp.Key;
        CMFilename fn = kvp.Value;
        string path = fn.Path;
        if (!Helper.IsEmpty(path) && File.Exists(path))
        {
          if (res == null)
          {
            res = new RC5Settings();
            res.Kind = eCMSettingsKinds.HistorySettings;
          }
          if (wko == loadFor || wko == TEL.Common.eWellknownObjects.systemSettings)
          {
            res.Load(wko, path);
          }
        }
      }
      return res;
    }
    #endregion

    /// <summary>
    /// Only CurrentSettings keeps a changes file. When UDDG data is present, the cached scheme
    /// names are refreshed first from GetUDNames, which reflects pending Name edits.
    /// </summary>
    public void SaveChanges(IWellknownObjectStorage storage, IEnumerable<ICMValChange> changesToSave = null)
    {
      if (Kind != eCMSettingsKinds.CurrentSettings) { return; }

      if (UDDG != null && !UDDG.IsEmpty)
      {
        var uddgNames = GetUDNames(storage);
        if (uddgNames != null)
        {
          SaveUDNameCache(storage, uddgNames);
        }
      }

      if (Changes != null)
      {
        string chngsPath = storage.GetSettingsChangesPath(true);
        SaveChanges(chngsPath, changesToSave);
      }
    }

    /// <summary>
    /// Writes each kind that has a path for this Kind with no time stamp, then the changes file for
    /// CurrentSettings.
    /// </summary>
    public void Save(IWellknownObjectStorage storage, string fwVer)
    {
      foreach (TEL.Common.eWellknownObjects wko in SupportedWkos)
      {
        string path = storage.GetSettingPath(wko, this.Kind, true);
        if (!Helper.IsEmpty(path))
        {
          Save(wko, path, fwVer, null);
        }
      }
      if (Kind == eCMSettingsKinds.CurrentSettings)
      {
        SaveChanges(storage);
      }
    }

    /// <summary>
    /// Writes only the kinds listed in files, each with the given version and time.
    /// </summary>
    public void SaveAsHistory(Dictionary<TEL.Common.eWellknownObjects, string> files, string fwVer, DateTime? time)
    {
      foreach (var kvp in files)
      {
        TEL.Common.eWellknownObjects wko = kvp.Key;
        string path = kvp.Value;
        if (!Helper.IsEmpty(path))
        {
          Save(wko, path, fwVer, time);
        }
      }
    }

    /// <summary>
    /// Converts the stored value from the scale of the subset's firmware to dstFwVer by a power of
    /// ten, using integer arithmetic. For example, from scale 1 to 3, 25 becomes 2500; back from 3
    /// to 1, 2599 becomes 25. A null scale counts as 0.
    /// </summary>
    private void ActualizeFwDependentScale(RC5BaseSettings settings, StructTreeNode node, System.Version dstFwVer)
    {
      int dstScale = node.GetScale(dstFwVer) ?? 0;

      // Значение по умолчанию
      RC5Val val1 = GetVal(node, null, false, true) as RC5Val;
      if (val1 != null)
      {
        System.Version srcFwVer = settings.GetFwVerMPM();
        int iScale1 = node.GetScale(srcFwVer) ?? 0;
        if (dstScale > iScale1)
        {
          int diff = dstScale - iScale1;
          int fromVal = val1.AsInt * Convert.ToInt32(Math.Pow(10, diff));
          val1.SetValue(fromVal);
        }
        else if (dstScale < iScale1)
        {
          int diff = iScale1 - dstScale;
          int toVal = Convert.ToInt32(val1.AsInt / Convert.ToInt32(Math.Pow(10, diff)));
          val1.SetValue(toVal);
        }
      }

      // Изменения в версии прошивки
      RC5ValChange chg = GetValChange(node);
      // A pending edit is recomputed from its UI text at the destination scale rather than
      // rescaled, so the user's entered value is kept.
      if (chg != null && !Helper.IsEmpty(chg.UIVal))
      {
        int intUIVal = chg.UIValToInt(dstScale);
        chg.SetValue(intUIVal);
      }
    }

    /// <summary>
    /// Converts the stored value between time units by the ratio of unit multipliers from GetKfc.
    /// For example, with source 10 and destination 1000, 5000 becomes 50; the ratio itself is an
    /// integer division of the two multipliers.
    /// </summary>
    private void ActualizeFwDependentValUnits(RC5BaseSettings settings, StructTreeNode node, System.Version dstFwVer)
    {
      TimeSpanEdit dstValUnitzTimeSpan = node.GetTimeSpanValUnits(dstFwVer);

      // Значение по умолчанию
      RC5Val val1 = GetVal(node, null, false, true) as RC5Val;
      if (val1 != null)
      {
        System.Version srcFwVer = settings.GetFwVerMPM();
        TimeSpanEdit srcValUnitzTimeSpan = node.GetTimeSpanValUnits(srcFwVer);
        int srcMul = srcValUnitzTimeSpan.GetKfc();
        int dstMul = dstValUnitzTimeSpan.GetKfc();
        if (dstMul > srcMul)
        {
          int toVal = Convert.ToInt32(val1.AsInt / Convert.ToInt32(dstMul / srcMul));
          val1.SetValue(toVal);
        }
        else if (dstMul < srcMul)
        {
          int toVal = val1.AsInt * Convert.ToInt32(srcMul / dstMul);
          val1.SetValue(toVal);
        }
      }

      // Изменения в версии прошивки
      RC5ValChange chg = GetValChange(node);
      if (chg != null && !Helper.IsEmpty(chg.UIVal))
      {
        int intUIVal = dstValUnitzTimeSpan.TimespanStringAsInt(chg.UIVal);
        // A pending edit is re-parsed in the destination units and applied only when the result is
        // positive.
        if (intUIVal > 0)
        {
          chg.SetValue(intUIVal);
        }
      }
    }

    private void ActualizeFwDependentVals(IEnumerable<StructTreeNode> nodes, System.Version dstFwVer)
    {
      // The scale check comes first, so a node flagged for both is only rescaled.
      foreach (StructTreeNode nd in nodes.Where(o => o.IsScaleFwDependent || o.IsValUnitsFwDependent))
      {
        RC5BaseSettings settings = GetSettingsSubset(nd.Path);
        if (settings != null)
        {
          if (nd.IsScaleFwDependent)
          {
            ActualizeFwDependentScale(settings, nd, dstFwVer);
          }
          else if (nd.IsValUnitsFwDependent)
          {
            ActualizeFwDependentValUnits(settings, nd, dstFwVer);
          }
        }
      }
    }

    // Подготовленные к записи в рекло наборы уставок создаются в каталоге Work, наборы уставок - в папке SettingsRoot
    public List<eWellknownObjects> SavePreparedFiles(
      Data.Nodes.RecloserNode recloser, string[] selectedPaths, IEnumerable<StructTreeNode> nodes, Metabase meta)
    {
      if (Helper.IsEmpty(selectedPaths))
      {
        throw new Exception("Settings to prepare was not specified");
      }

      RC5Settings stngObj = (RC5Settings)Clone(true, eCMSettingsKinds.Prepared);

      // Необходимо скорректировать настройки с учетом зависимости от версии прошивки (масштаб и кратность)
      stngObj.FilterValuesAndChanges(nodes);
      stngObj.FilterChanges(selectedPaths);

      System.Version fwVer = RC5HardwareInfo.GetMPMVer(recloser.FirmwareVersion);
      stngObj.ActualizeFwDependentVals(nodes, fwVer);
      stngObj.MergeChanges(recloser.RCType, recloser.FirmwareVersion);

      List<eWellknownObjects> savedSettingsWKOs = new List<eWellknownObjects>();
      // The root is the text before the first dot of the first selected path. For example,
      // "RC.Prot.Group1" gives "RC", which makes protSettings saved because of the prefix
      // "RC.Prot".
      string rootName = selectedPaths.First().Split('.').First();
      foreach (eWellknownObjects wko in SupportedWkos)
      {
        string prefix = rootName + '.' + GetWkoPathPart(wko);
        if (selectedPaths.Any(o => o.StartsWith(prefix)))
        {
          string path = recloser.GetSettingPath(wko, eCMSettingsKinds.Prepared, true);
          stngObj.Save(wko, path, recloser.FirmwareVersion, null);
          savedSettingsWKOs.Add(wko);
        }
      }
      return savedSettingsWKOs;
    }

    /// <summary>
    /// Compares circuit hashes for one UDDG slot. The edit counts as synchronized when it equals
    /// the last read circuit and the current circuit differs, or when there is no current circuit
    /// and the edit equals the last read. With no last read scheme in the slot, the result is
    /// false.
    /// </summary>
    private static bool IsUDDGCircuitChangeSynchonized(RC5ValChange chng, RC5UddgDataWrapper curStngs, RC5Settings lastStngs)
    {
      if (lastStngs.UDDG != null && lastStngs.UDDG.Data != null)
      {
        UDDGSchema lastRead = lastStngs.UDDG.Data.GetScheme(chng.DS);
        if (lastRead != null)
        {
          string lasReadCircuit = null;
          if (lastRead.Circuit != null)
          {
            // Hashes are computed on demand for stored circuits that lack one.
            if (lastRead.Circuit.Hash == null) { lastRead.Circuit.ComputeHash(); }
            lasReadCircuit = lastRead.Circuit.Hash;
          }

          // The edit's text is taken from Val, or from UIVal when Val is null. Two null hashes
          // compare equal, so an empty edit matches a last read scheme that has no circuit.
          UDDGCircuit chngCircuit = UDDGCircuit.FromXml(chng.Val ?? chng.UIVal);
          string chngCircuitHash = chngCircuit == null ? null : chngCircuit.Hash;

          string currentCircuit = null;
          UDDGSchema currentScheme = curStngs.Data == null ? null : curStngs.Data.GetScheme(chng.DS);
          if (currentScheme != null && currentScheme.Circuit != null)
          {
            if (currentScheme.Circuit.Hash == null) { currentScheme.Circuit.ComputeHash(); }
            currentCircuit = currentScheme.Circuit.Hash;
          }

          if (currentCircuit != null)
          {
            if (currentCircuit != lasReadCircuit && chngCircuitHash == lasReadCircuit)
            {
              return true;
            }
          } else if (chngCircuitHash == lasReadCircuit)
          {
            return true;
          }
          
        }
      }
      return false;
    }

    /// <summary>
    /// The same three-way rule as the circuit check, applied to trimmed date strings: synchronized
    /// when the edit equals the last read value and the current value differs, or when there is no
    /// current value.
    /// </summary>
    private static bool IsDateTimeChangeSynchonized(RC5ValChange chng, RC5Val cur, ICMVal lastRead)
    {
      // Время может отличаться по последним секундам. Если так, то считать, что синхронизировано
      string chngDTStr = chng.Val == null ? null : chng.Val.TrimEnd(DATE_TRIMS);
      string lastReadDTStr = lastRead.Val == null ? null : lastRead.Val.TrimEnd(DATE_TRIMS);

      if (cur != null)
      {
        string curDTStr = cur.Val == null ? null : cur.Val.TrimEnd(DATE_TRIMS);
        if (curDTStr != lastReadDTStr && chngDTStr == lastReadDTStr)
        {
          return true;
        }
      }
      else if (chngDTStr == lastReadDTStr)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Returns the pending edits of one subset that a later device read already reflects: the last
    /// read value equals the edit and differs from the stored current value. If the stored value
    /// already equals the last read value, the edit is not returned.
    /// </summary>
    private List<RC5ValChange> GetSynchronizedChanges(RC5BaseSettings curStngs, RC5Settings lastReadStngs)
    {
      List<RC5ValChange> ret = new List<RC5ValChange>();
      bool uddg = curStngs is RC5UddgDataWrapper;


      foreach (var kvp in Changes)
      {
        string path = kvp.Key;
        RC5ValChange chng = kvp.Value;
        RC5BaseSettings chngStngs = GetSettingsSubset(chng.Path);

        // Subsets are compared by reference, so only edits whose path resolves to this exact
        // subset object are checked.
        if (chngStngs == curStngs)
        {
          if (uddg && chng.Alias == RC5UddgStorageData.XMLDATA)
          {
            // дополнительные проверки для УДДГ-цепей
            if (IsUDDGCircuitChangeSynchonized(chng, (RC5UddgDataWrapper)curStngs, lastReadStngs))
            {
              ret.Add(chng);
            }
            continue;
          }

          // Get val from last read
          ICMVal lastReadVal = lastReadStngs.GetVal(chng.Path, chng.Alias, chng.DS, chng.DP);
          if (lastReadVal != null)
          {
            // The private path read ignores Changes, so curVal is the stored value, not the edit
            // itself.
            RC5Val curVal = (RC5Val)GetVal(chng.Path, chng.Alias, chng.DS, chng.DP);
            if (chng.VT == eVARENUM.VT_DATE)
            {
              if (IsDateTimeChangeSynchonized(chng, curVal, lastReadVal))
              {
                ret.Add(chng);
              }
            }
            else
            {
              if (curVal != null)
              {
                if (curVal.Val != lastReadVal.Val && chng.Val == lastReadVal.Val)
                {
                  ret.Add(chng);
                }
              }
              else
              {
                if (chng.Val == lastReadVal.Val)
                {
                  ret.Add(chng);
                }
              }
            }
          }
          else if (curStngs is RC5TccLibSettings)
          {
            RC5Val curVal = (RC5Val)GetVal(chng.Path, chng.Alias, chng.DS, chng.DP);
            if (curVal != null && curVal.Val != chng.Val && Helper.IsEmpty(chng.Val))
            {
              ret.Add(chng);
            }
          }
        }
      }
      return ret;
    }

    /// <summary>
    /// For one kind: converts this object's firmware-dependent values to the last read firmware,
    /// collects synchronized edits, merges them into the stored values, and saves the current file
    /// with the last read version. The merged edits stay in Changes, because the static
    /// MergeChanges does not clear it.
    /// </summary>
    public void MergeWithLastRead(IWellknownObjectStorage storage,
      TEL.Common.eWellknownObjects wko, ICMSettings lastReadStngs, StructTree cmProfile, int rcType)
    {
      RC5Settings lastReadRC5 = (RC5Settings)lastReadStngs;
      string lastReadFwVer = lastReadStngs.GetFwVersion(wko);
      string partPath = cmProfile.StructAlias + '.' + GetWkoPathPart(wko);
      // Only nodes under "<profile alias>.<part>" whose scale or units depend on firmware are
      // converted, e.g. "RC.Comms" for commSettings.
      StructTreeNode[] nodes = cmProfile.Nodes.Where(o =>
        (o.IsScaleFwDependent || o.IsValUnitsFwDependent) && o.Path.StartsWith(partPath)).ToArray();
      System.Version mpmV = RC5HardwareInfo.GetMPMVer(lastReadFwVer);
      ActualizeFwDependentVals(nodes, mpmV);

      List<RC5ValChange> chngsToMerge = new List<RC5ValChange>();
      if (wko == eWellknownObjects.commSettings)
      {
        if (lastReadRC5.Comms != null)
        {
          foreach (var kvp in lastReadRC5.Comms)
          {
            // Comms subsets missing here but present in the last read are created and stamped with
            // the last read version.
            RC5BaseSettings curProtSettings = GetCommsSettingsSubset(kvp.Protocol, true, lastReadFwVer);

            var lastReadChanges = GetSynchronizedChanges(curProtSettings, lastReadRC5);
            chngsToMerge.AddRange(lastReadChanges);
          }
        }
      }
      else if (wko == eWellknownObjects.protSettings)
      {
        if (lastReadRC5.ProtGrps != null)
        {
          foreach (RC5ProtGroupSettings grp in lastReadRC5.ProtGrps)
          {
            RC5BaseSettings curProtGrpSettings = GetProtSettingsSubset(grp.GroupNo, true, lastReadFwVer);
            var lastReadChanges = GetSynchronizedChanges(curProtGrpSettings, lastReadRC5);
            chngsToMerge.AddRange(lastReadChanges);
          }
        }

        // The library set is checked together with the groups, because both live in the protection
        // file.
        RC5BaseSettings curTCCSettings = GetTCCSettingsSubset(true, lastReadFwVer);
        var lastReadChanges1 = GetSynchronizedChanges(curTCCSettings, lastReadRC5);
        chngsToMerge.AddRange(lastReadChanges1);
      }
      else if (wko == eWellknownObjects.systemSettings)
      {
        RC5BaseSettings curSysSettings = GetSysSettingsSubset(true, lastReadFwVer);
        List<RC5ValChange> lastReadSysChanges = GetSynchronizedChanges(curSysSettings, lastReadRC5);
        chngsToMerge = lastReadSysChanges;
      }
      else if (wko == eWellknownObjects.usoDesigner)
      {
        RC5BaseSettings curUDDGSettings = GetUDDGSettingsSubset(true, lastReadFwVer);
        List<RC5ValChange> lastReadUDDGChanges = GetSynchronizedChanges(curUDDGSettings, lastReadRC5);
        chngsToMerge = lastReadUDDGChanges;
      }
      else
      {
        throw new Exception(Helper.Fill("Unsupported wko={0} for save settings", wko));
      }

      // Если изменения есть или не совпали версии
      if (chngsToMerge.Count > 0 || GetFwVersion(wko) != lastReadFwVer && wko != eWellknownObjects.usoDesigner)
      {
        MergeChanges(this, chngsToMerge, rcType, lastReadFwVer);
        string path = storage.GetSettingPath(wko,
          eCMSettingsKinds.CurrentSettings, true);
        Save(wko, path, lastReadFwVer, null);
      }
    }

    /// <summary>
    /// Replaces the UDDG data; pending UDDG edits in Changes remain and still apply on the next
    /// merge.
    /// </summary>
    public void SetUDDG(UDDGData data)
    {
      this.UDDG = RC5UddgDataWrapper.Create(data);
    }

    /// <summary>
    /// Returns the UDDG data with pending edits applied, by merging into a clone; this object's
    /// edits stay pending. The null version means subsets created during that merge get no version
    /// string.
    /// </summary>
    public UDDGData GetUDDG()
    {
      RC5Settings rc5 = (RC5Settings)this.Clone(false, null);
      rc5.MergeChanges((int)eRC5RecloserType.InternalUDDG, null);
      if (rc5.UDDG != null)
      {
        return rc5.UDDG.Data;
      }
      return null;
    }

    /// <summary>
    /// Null unless the kind is CurrentSettings. The UDDG file is loaded lazily if needed. Names
    /// from pending Name edits win, and scheme names fill slots 0 to SCHEME_MAX_COUNT-1 that have
    /// no edit.
    /// </summary>
    public Dictionary<int, string> GetUDNames(IWellknownObjectStorage storage)
    {
      if (Kind != eCMSettingsKinds.CurrentSettings) { return null; }
      if (this.UDDG == null)
      {
        string path = storage.GetSettingPath(eWellknownObjects.usoDesigner, eCMSettingsKinds.CurrentSettings, false);
        if (!Helper.IsEmpty(path) && System.IO.File.Exists(path))
        {
          LoadUDDG(path);
        }
      }
      Dictionary<int, string> UDNames = new Dictionary<int, string>();
      if (Changes != null && Changes.Count > 0)
      {
        foreach (var kvp in Changes)
        {
          RC5ValChange chng = kvp.Value;
          if (chng.Path.Contains(PATHMARKER_UDDG) && chng.Alias == "Name")
          {
            // The slot is the edit's DS, the same number MergeChangesUDDG uses for the scheme Id.
            UDNames.Add(Convert.ToInt32(chng.DS), chng.Val);
          }
        }
      }
      if (this.UDDG != null && !this.UDDG.IsEmpty)
      {
        for (int i = 0; i < RC5UddgStorageData.SCHEME_MAX_COUNT; i++)
        {
          if (!UDNames.ContainsKey(i))
          {
            UDDGSchema scheme = this.UDDG.Data.GetScheme(i);
            if (scheme != null)
            {
              UDNames.Add(i, scheme.Name);
            }
          }
        }
      }
      return UDNames;
    }

    /// <summary>
    /// Returns null when the cache file is missing. If reading fails or holds a repeated scheme id,
    /// the file is deleted and null is returned, so the caller rebuilds it.
    /// </summary>
    private static Dictionary<int, string> LoadUDNameCache(IWellknownObjectStorage storage)
    {
      string cachePath = storage.GetUDNameCachePath(false);
      if (System.IO.File.Exists(cachePath))
      {
        try
        {
          List<UDName> list = Helper.DeserializeFromFile<List<UDName>>(cachePath);
          Dictionary<int, string> dict = new Dictionary<int, string>();
          foreach (var item in list)
          {
            dict.Add(item.SchemeId, item.Name);
          }
          return dict;
        }
        catch (Exception)
        {
          System.IO.File.Delete(cachePath);
        }
      }
      return null;
    }

    /// <summary>
    /// Writes one UDName entry per dictionary pair to the cache path; LoadUDNameCache reads the
    /// same list form.
    /// </summary>
    private static void SaveUDNameCache(IWellknownObjectStorage storage, Dictionary<int, string> dict)
    {
      string path = storage.GetUDNameCachePath(true);
      List<UDName> list = new List<UDName>();
      foreach (var kvp in dict)
      {
        list.Add(new UDName(kvp.Key, kvp.Value));
      }
      Helper.Serialize(list, path);
    }

    /// <summary>
    /// Uses the name cache when it loads. Otherwise it builds a minimal CurrentSettings object
    /// holding only the pending edits, lets GetUDNames load the UDDG file, and caches the result.
    /// </summary>
    public static Dictionary<int, string> LoadAndGetUDNames(IWellknownObjectStorage storage)
    {
      Dictionary<int, string> list = LoadUDNameCache(storage);
      if (list != null)
      {
        return list;
      }

      RC5Settings rc5 = new RC5Settings();
      rc5.Kind = eCMSettingsKinds.CurrentSettings;
      string path = storage.GetSettingsChangesPath(false);
      if (System.IO.File.Exists(path))
      {
        rc5.LoadChanges(path);
      }

      list = rc5.GetUDNames(storage);

      if (list != null)
      {
        SaveUDNameCache(storage, list);
      }
      return list;
    }

    public void SetRCType(int rcType)
    {
      // The recloser type is the system value at DS 1, DP 0, found without path or alias. Sys and
      // that value must already exist.
      Sys.GetVal(null, null, 1, 0, false).SetValue(rcType);
    }

    public int GetRCType()
    {
      // Unlike SetRCType, this checks for missing system settings and throws a descriptive
      // exception.
      if (Sys == null) { throw new Exception("RecloserType is unknown. System settings is null"); }
      return Sys.GetVal(null, null, 1, 0, false).AsInt;
    }

    /// <summary>
    /// Called on a LastRead instance with current settings. For each last read circuit whose
    /// current counterpart has the same element count, an input signal is switched to the current
    /// one when the two differ only by swapping ExternalDirect_Enable and
    /// ExternalDirectEnable_Disable. The wrapper is written to path when anything changed.
    /// </summary>
    public bool ReplaceUDDGSignalsFrom(RC5Settings current, string path)
    {
      bool hasChanges = false;

      if (current == null) { throw new ArgumentNullException("current"); }
      if (current.Kind != eCMSettingsKinds.CurrentSettings)
      {
        throw new ArgumentException("Must be a current settings kind", "current");
      }
      if (this.Kind != eCMSettingsKinds.LastRead) { throw new Exception("instance kind must be LastRead"); }

      // Both UDDG wrappers must be non-null, because IsEmpty is read from each.
      if (!UDDG.IsEmpty && !current.UDDG.IsEmpty)
      {
        StructTree meta = StructTreeCache.GetPreloadedStngsTree((int)eRC5RecloserType.InternalUDDG, eDevSeries.RC5);
        var xmlNodes = meta.Nodes.Where(o => o.Path != null && o.Alias == RC5UddgStorageData.XMLDATA && o.Path.Contains(PATHMARKER_UDDG)).ToArray();
        foreach (var scheme in this.UDDG.Data.Schemes)
        {
          if (scheme != null && scheme.Circuit != null)
          {
            if (Helper.IsEmpty(scheme.Circuit.Hash)) { scheme.Circuit.ComputeHash(); }
            var lastnode = xmlNodes.FirstOrDefault(o => o.iLastDS == scheme.Id);
            if (lastnode != null)
            {
              // Reads through GetVal, so the current circuit includes any pending XML edit for the
              // slot.
              ICMVal val = current.GetVal(lastnode, null, false, false);
              if (val != null && !Helper.IsEmpty(val.Val))
              {
                UDDGCircuit curCircuit = UDDGCircuit.FromXml(val.Val);
                if (curCircuit != null && scheme.ElementCount == curCircuit.ElementCount)
                {
                  foreach (var myElement in scheme.Circuit.Elements.Where(o => o is UDDGInSignal))
                  {
                    UDDGInSignal mys = (UDDGInSignal)myElement;
                    // Elements are paired by ID, and only pairs where both sides are input signals
                    // are compared.
                    var curSection = curCircuit.Elements.FirstOrDefault(o => o.ID == myElement.ID && o is UDDGInSignal);
                    UDDGInSignal curs = curSection as UDDGInSignal;
                    if (curs != null)
                    {
                      if ((curs.SignalId == (uint)eLgcInSignal.ExternalDirect_Enable && mys.SignalId == (uint)eLgcInSignal.ExternalDirectEnable_Disable) ||
                          (curs.SignalId == (uint)eLgcInSignal.ExternalDirectEnable_Disable && mys.SignalId == (uint)eLgcInSignal.ExternalDirect_Enable))
                      {
                        mys.SignalId = curs.SignalId;
                        hasChanges = true;
                      }

                    }
                  }
                }
              }
            }
          }
        }
      }

      if (hasChanges && path != null)
      {
        Helper.Serialize(this.UDDG, path);
      }

      return hasChanges;
    }
    #endregion

    /// <summary>
    /// Explicit interface member that always throws NotSupportedException; RC5 settings do not take
    /// a function configuration.
    /// </summary>
    void ICMSettings.SetFuncConf(CMFuncConf funcConf)
    {
      throw new NotSupportedException();
    }
  }
}
