using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Localization;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.Data
{
  /// <summary>
  /// Базовый класс журнала любого типа записи
  /// </summary>
  [Serializable]
  public abstract class BaseLogRec
  {
    /// <summary>
    /// Field separator for the text form of a record; a tab inside a value must be replaced with
    /// STORAGE_COL_SEP_REPLACE before joining, or the split would shift every later column.
    /// </summary>
    public const char STORAGE_COL_SEP = '\t';
    /// <summary>
    /// Замена для разделителя при сохранениии. См. ToStorage, FromStorage
    /// </summary>
    public const string STORAGE_COL_SEP_REPLACE = "<TAB>";

    /// <summary>
    /// The quoted literals keep '-', ':', 'T' and '.' fixed whatever the current culture, and the
    /// four 'f' digits give 100 µs resolution; the trailing Z is written after ToUniversalTime, so
    /// stored strings are always UTC.
    /// </summary>
    private const string DATETIME_FORMAT = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'ffffZ";  // '.' - заэскейпленый символ


    /// <summary>
    /// Возвращает тип структуры, которая агрегирует систмные св-ва записи
    /// </summary>
    protected abstract eSysStructs GetRecStructType();
    protected abstract eDevSeries DevSeries { get; }


    protected BaseLogRec()
    {
    }

    #region Public props

    /// <summary>
    /// порядковый номер записи в журнале
    /// </summary>
    [XmlAttribute("Id")]
    public UInt32 Id { get; set; }

    /// <summary>
    /// Дата и время записи
    /// </summary>
    [XmlAttribute("Time")]
    public DateTime Time { get; set; }



    /// <summary>
    /// Версия объекта
    /// </summary>
    [XmlAttribute("ObjVer")]
    public int ObjVer { get; set; }

    /// <summary>
    /// id сессии чтения данных
    /// </summary>
    [XmlIgnore]
    public string SessId { get; private set; }

    /// <summary>
    /// Требуется ли отдавать все Enum-значения как int, 
    /// или как array или строковые языковые дескр., если есть
    /// </summary>
    protected virtual bool EnumColumnsAsInt { get { return false; } }


    #endregion Public props

    #region Public methods


    /// <summary>
    /// Создает объект кеша для конвертации записи журнала в колонки таблицы с визуальными данными
    /// </summary>
    public virtual LogRecCache CreateCacheObjForVisualTableConvertion(int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType,
      IWellknownObjectStorage[] reclosers)
    {
      List<StructMember> members = GetColumnMembers(rcType, fwVer, meta, lang, true, devMode, buildType);
      return new LogRecCache(members, rcType, fwVer, lang, devMode, buildType, LogRecCache.GetTimeZoneOffset(reclosers));
    }

    /// <summary>
    /// Получает колонки журнала которые соответствуют МЭТе. При этом определенный тип записи может быть представлен несколькими колонками,
    /// которые ссылаются на один member. По member можно определить колонку? по ФВ, можно не определить
    /// </summary>
    protected List<StructMember> GetColumnMembers(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool excludeBase, bool devMode, eBuildTypes buildType)
    {
      // A record type with a structure tree takes the tree path (visibility expressions, nested
      // structures); otherwise the flat system structure from the metabase is used.
      StructTree recTree = GetRecTree(meta);
      if (recTree != null)
      {
        // Only top-level nodes are passed in; nested nodes are reached by recursion through their
        // parent structure.
        StructTreeNode[] nodes = recTree.Nodes.Where(o => o.Level == 1).ToArray();
        ICMSettings dummySettings = CreateDummySettings(meta);
        return GetColumnMembers(recTree, nodes, dummySettings, rcType_x_fw, excludeBase, devMode, buildType);
      }
      List<StructMember> members = new List<StructMember>();
      eSysStructs structType = GetRecStructType();
      StructType sysStruct = meta.GetSysStruct(structType, DevSeries, true);
      foreach (StructMember member in sysStruct.Members)
      {
        // With excludeBase the DateTime member is skipped, because the visual table takes the time
        // from the record's own Time field.
        if (excludeBase && member.Alias == "DateTime")
          continue;
        // A member tied to a build type appears only in that build; a null BuildTypeId means every
        // build.
        if (member.BuildTypeId != null && member.BuildTypeId != buildType)
          continue;
        // A member is kept if at least one of the requested firmware versions supports it; hidden
        // members appear only in dev mode.
        if (IsSupportedByFws(member, rcType_x_fw))
          if (!member.Hidden || devMode)
            members.Add(member);
      }
      return members;
    }
    protected List<StructMember> GetColumnMembers(int rcType, Version fwVer, Metabase meta, eLangs lang, bool excludeBase, bool devMode, eBuildTypes buildType)
    {
      // Single type/firmware overload; it wraps the pair in a one-element array so both paths
      // share the same filtering.
      return GetColumnMembers(new RCTypePair[] { new RCTypePair(rcType, fwVer) }, meta, lang, excludeBase, devMode, buildType);
    }


    public static DataColumn AddColumn(List<DataColumn> columns, string name, Type type, string caption)
    {
      DataColumn column = new DataColumn(name, type);
      column.Caption = caption;
      columns.Add(column);
      return column;
    }

    /// <returns>
    /// alias, если m-структура первого уровня. Или пусть до структуры, где структура первого уровня
    /// </returns>
    public static string GetColumnFieldname(StructMember m)
    {
      string alias = m.Alias;
      // Only tree nodes deeper than level 1 get a path prefix; a plain member or a top-level node
      // keeps its bare alias.
      if (m is StructTreeNode)
      {
        StructTreeNode node = (StructTreeNode)m;
        if (node.Level > 1)
        {
          // The first path segment is dropped, e.g. path "Rec.Prot" with alias "Ia" gives
          // "Prot.Ia". This name must match the band column names in GetBands.
          string pathTail = node.Path.Split('.').Skip(1).Join(".");
          alias = Helper.Fill("{0}.{1}", pathTail, node.Alias);
        }
      }
      return alias;
    }


    /// <summary>
    /// Получает список колонок для журнала. Семантика каждой колонки описывается StructMember-подобной структурой
    /// </summary>
    /// <param name="addCMId"> добавляются ли колонки и CMId, FdrId для структуры Log_DATE, если она есть 
    /// Кроме этого тогда же добавляется и #</param>
    public virtual List<DataColumn> GetColumns(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId)
    {
      #region list of System.Data.DataColumn

      List<DataColumn> columns = new List<DataColumn>();
      {
        // 1-based auto-increment row number; it is read-only, so rows get it from the table and
        // not from the record.
        DataColumn c = AddColumn(columns, "RowId", typeof(int), "#");
        c.AutoIncrement = true;
        c.AutoIncrementSeed = 1;
        c.ReadOnly = true;
      }
      AddColumn(columns, "Id", typeof(UInt32), "Id");
      AddColumn(columns, "Gn", typeof(UInt32), "Gn");
      if (devMode)
      {
        columns.AddRange(GetSysColumns());
      }
      AddColumn(columns, "HasError", typeof(bool), "Error");
      AddColumn(columns, "Priority", typeof(eMsgPriority), "Priority");

      #endregion list of System.Data.DataColumn

      List<StructMember> members = GetColumnMembers(rcType_x_fw, meta, lang, false, devMode, buildType);
      foreach (StructMember member in members)
      {

        // Column name comes from GetColumnFieldname so nested members with equal aliases in
        // different structures stay distinct.
        DataColumn column = new DataColumn(GetColumnFieldname(member));

        column.Caption = member.Name.GetByLang(lang, false);

        // The member is attached to the column so later row filling and formatting can find its
        // metadata from the column alone.
        JournalMethods.SetStructMember(column, member);
        switch (member.AtomTypeId)
        {
          case eAtomTypes.BOOL: column.DataType = typeof(bool); break;
          case eAtomTypes.DATE: column.DataType = typeof(DateTime); break;
          case eAtomTypes.FLOAT: column.DataType = typeof(decimal); break;
          // Enums become strings (localized descriptions) unless the subclass asks for raw ints
          // through EnumColumnsAsInt.
          case eAtomTypes.ENUM:
            if (EnumColumnsAsInt)
              column.DataType = typeof(int);
            else
              column.DataType = typeof(string);
            break;
          case eAtomTypes.INT: column.DataType = typeof(int); break;
          case eAtomTypes.STRING: column.DataType = typeof(string); break;
          default: column.DataType = typeof(object); break;
        }
        columns.Add(column);

        // FdrId and CMId are inserted right after DateTime so they sit next to the time in the
        // grid; with no DateTime member they are never added.
        if (addCMId)
          if (column.ColumnName == "DateTime")
          {
            AddColumn(columns, "FdrId", typeof(int), T.Feeder.Get(lang, false));
            AddColumn(columns, "CMId", typeof(int), T.Recloser.Get(lang, false));
          }
      }
      return columns;
    }


    #endregion Public methods


    #region Log Rec serialize/deserialize methods


    /// <summary>
    /// создает строковое представление записи
    /// </summary>
    public abstract string ToStorage(string providerVer);
    /// <summary>
    /// Создает объект записи из строкового представления
    /// </summary>
    /// <param name="startIdx">начиная с какой позиции начать чтение из parts</param>
    protected abstract bool FromStorage(string[] parts, int startIdx);


    /// <summary>
    /// Разбирает строку в объект записи
    /// </summary>
    /// <param name="withSysColumns">Присутствуют ли в строке системные колонки</param>
    /// <param name="dateFrom">С какого дата  записи в журнале не исключать. null если не фильтровать. Определяется только по времени СОР !!!</param>
    /// <param name="dateTo">по какую дата  записи в журнале не исключать. null если не фильтровать. Определяется только по времени СОР !!!</param>
    public abstract bool FromStorage(string str, bool withSysColumns, DateTime? dateFrom, DateTime? dateTo);


    /// <summary>
    /// В .net DateTime с учетом устранения ошибок округления
    /// сериализуется до 17 знаков в дробной части до 3 (сейчас 7 в продукте, для лучшей точности) и два знака для знака смещения часового пояса.
    /// Не требуется точность больше 100 мкс. В тоже время хотелось бы, чтобы после дес-ии могло быть сравнение на равенство
    /// например DateTimes.Contains(LogRec.Time)
    /// </summary>
    protected static string DateTimeToStorage(DateTime date)
    {
      // Converting to UTC before formatting means two values for the same instant produce the same
      // string regardless of their Kind; fractions below 100 µs are dropped, so a value compares
      // equal after a round trip only if it had no finer ticks.
      return date.ToUniversalTime().ToString(DATETIME_FORMAT, CultureInfo.InvariantCulture);
    }
    protected internal static DateTime DateTimeFromStorage(string str)
    {
      // RoundtripKind keeps the parsed value as UTC because of the Z, instead of shifting it to
      // local time; a string written in any other format throws FormatException.
      DateTime dt = DateTime.ParseExact(str, DATETIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
      return dt;
    }


    protected static string GetDateTimeFormat(DateTime SysTime, bool bShortDate = true, bool bWithMilliseconds = true)
    {
      string s = "";

      if (bShortDate)
        s += SysTime.ToShortDateString();
      else
        s += SysTime.ToLongDateString();

      s += " ";
      if (bWithMilliseconds)
        s += SysTime.ToString("HH:mm:ss.fff");
      else
        s += SysTime.ToString("HH:mm:ss");

      return s;
    }
    #endregion

    #region Utility

    protected void HandleRowError(Exception ex, DataRow dr, bool devMode)
    {
      // Only the error flag is set; the exception and devMode are not used here.
      dr["HasError"] = true;
    }

    protected static bool IsSupportedByFws(StructMember m, RCTypePair[] rcType_x_fw)
    {
      foreach (RCTypePair item in rcType_x_fw)
        if (m.IsSupported(item.FwVer))
          return true;
      return false;
    }

    protected static List<StructMember> GetColumnMembers(StructTree tree, IEnumerable<StructTreeNode> nodes, ICMSettings settings, RCTypePair[] rcType_x_fw, bool excludeBase, bool devMode, eBuildTypes buildType)
    {
      List<StructMember> members = new List<StructMember>();
      // Members are ordered by Position so column order follows the metabase layout and not the
      // node list order.
      foreach (StructTreeNode member in nodes.OrderBy(o => o.Position))
      {
        if (excludeBase && member.Alias == "DateTime")
          continue;
        if (member.BuildTypeId != null && member.BuildTypeId != buildType)
          continue;
        if (member.Hidden && devMode == false)
          continue;

        bool visible;

        // A visibility expression is evaluated for each type/firmware pair on the shared settings
        // object; the member is kept if any one pair makes it visible and supported.
        if (member.HasVisibleExpr)
        {
          visible = false;
          foreach (RCTypePair pair in rcType_x_fw)
          {
            // SetRCType mutates the shared settings, so the expression result depends on the pair
            // set just before it.
            settings.SetRCType(pair.RCType);
            if (tree.CalcNodeVisible(member, settings, pair.FwVer, null, false) && member.IsSupported(pair.FwVer))
            {
              visible = true;
              break;
            }
          }
          if (visible == false)
            continue;
        }
        else //  если нет выражения, проверяем member.IsSupported
        {
          if (IsSupportedByFws(member, rcType_x_fw) == false)
            continue;
        }
        // A structure member gives no column of its own; its children are flattened in recursively
        // with the same filters.
        if (member.IsTypeOfStruct)
        {
          List<StructTreeNode> list = tree.GetChilds(member, false);
          if (list != null && list.Count > 0)
          {
            List<StructMember> arr = GetColumnMembers(tree, list, settings, rcType_x_fw, excludeBase, devMode, buildType);
            members.AddRange(arr);
          }
        }
        else
          members.Add(member);
      }
      return members;
    }
    #endregion

    #region group by

    /// <summary>
    /// Получает грипповку колонок журнала
    /// </summary>
    /// <returns>list of Band(table, colrgns). null если грипповка не нужна для данного типа записи (ИЛИ просто не нужна/не целесоообразна для А, Н журналов)</returns>
    public IEnumerable<CMGridBand> GetBands(RCTypePair[] rcType_x_fw, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, bool addCMId)
    {
      StructTree tree = GetRecTree(meta);
      if (tree == null)
        return null;

      List<CMGridBand> bands = new List<CMGridBand>();
      // The band contents are limited to the filtered column members, so a band never lists a
      // column GetColumns did not create.
      List<StructMember> members = GetColumnMembers(rcType_x_fw, meta, lang, false, devMode, buildType);

      StructTreeNode[] nodes = tree.Nodes.Where(o => o.Level == 1).OrderBy(o => o.Position).ToArray();

      // Top-level non-structure members go into the "Default" band, which is always first.
      CMGridBand defaultBand = new CMGridBand("Default", (Translation)null);
      bands.Add(defaultBand);
      foreach (StructTreeNode node in nodes)
        if (node.IsTypeOfStruct)
        {
          CMGridBand band = new CMGridBand(node.Alias, node);
          List<StructTreeNode> childs = tree.GetChilds(node, false);
          if (childs != null)
            foreach (StructTreeNode member in childs.OrderBy(o => o.Position))
            {
              if (members.Contains(member))
                band.AddColumn(GetColumnFieldname(member), member);
            }
          // Structures whose children were all filtered out get no band.
          if (band.IsEmpty == false)
            bands.Add(band);
        }
        else
        {
          if (members.Contains(node))
            defaultBand.AddColumn(GetColumnFieldname(node), node);
          if (addCMId)
            if (node.Alias == "DateTime")
            {
              // Mirrors the FdrId/CMId insertion in GetColumns so the band keeps the same column
              // order as the table.
              defaultBand.AddColumn("FdrId", null);
              defaultBand.AddColumn("CMId", null);
            }
        }
      // Only the default band means there is no real grouping, so null is returned as documented.
      if (bands.Count > 1)
        return bands;

      return null;
    }
    #endregion group by

    #region Abstract

    protected abstract List<DataColumn> GetSysColumns();


    public abstract void ToVisualTableRow(DataRow dr, int rcType, Version fwVer, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, LogRecCache cache);

    protected abstract ICMSettings CreateDummySettings(Metabase meta);


    protected virtual StructTree GetRecTree(Metabase meta)
    {
      return null;
    }
    #endregion Abstract



  }
}
