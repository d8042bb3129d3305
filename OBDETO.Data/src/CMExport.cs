using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Ionic.Zip;
using CYDENOR.Common;
using OBDETO.Data.Nodes;
using MellaVan.Data.DAL;
using MellaVan.Data;
using MellaVan.Data.Dto;
using OBDETO.Data.UDDG;
using OBDETO.Data.TCC;

namespace OBDETO.Data
{
  /// <summary>
  /// Представляет собой экспорт данных из контроллера - срез конфигурации реклоузера в файл
  /// </summary>
  [Serializable]
  [XmlRoot(ROOT_TAG)]
  public class CMExport : ICMSettings
  {
    /// <summary>
    /// Format version written into new exports; the clone constructor copies the source's value
    /// instead.
    /// </summary>
    private const int VER = 3;
    public const string ROOT_TAG = "CMExport";    

    /// <summary>
    /// Per-instance cache keyed by StructTreeNode.NodeId. It also stores null results, so a missing
    /// setting is looked up only once until ClearCache.
    /// </summary>
    private readonly Dictionary<int, ICMVal> ValCache;
    /// <summary>
    /// Конструктор для сериализации в XML
    /// </summary>
    public CMExport()
    {
      // The cache is created in every constructor, so ValCache is never null after construction.
      ValCache = new Dictionary<int, ICMVal>();
    }
    /// <summary>
    /// Конструктор для создания экспорта
    /// </summary>
    /// <param name="recloser"></param>
    /// <param name="fwVer"></param>
    /// <param name="metabaseVer"></param>
    /// <param name="funcConf"></param>
    public CMExport(RecloserNode recloser, Version fwVer, Version metabaseVer, CMFuncConf funcConf) : this()
    {
      FormatVer = VER;
      // Local time, not UTC. The clone constructor also restamps the time instead of copying it.
      CreationTime = DateTime.Now;      
      DevSeries = recloser.Series;
      RecloserType = recloser.RCType;
      FirmwareVer = fwVer;
      MetabaseVer = metabaseVer;
      // Takes the version of the assembly that defines the runtime type, so a derived class in
      // another assembly records its own version.
      ExporterVer = GetType().Assembly.GetName().Version;
      RecloserName = recloser.Name;
      // A recloser without Db has no feeder lookup, so FeederName stays null.
      if (recloser.Db != null)
      {
        var fdr = recloser.GetFeeder();
        if (fdr != null) FeederName = fdr.Name;
      }
      FuncConf = funcConf;
    }
    /// <summary>
    /// Конструктор клонирования
    /// </summary>
    /// <param name="data">Наследование от CMExport подразумевает поверхностное копирование данных, в отличие от CMImportProvList</param>
    public CMExport(CMExport data) : this()
    {
      FormatVer = data.FormatVer;
      // A clone gets a fresh creation time and exporter version. The other fields are copied by
      // reference, including FuncConf.
      CreationTime = DateTime.Now;
      DevSeries = data.DevSeries;
      RecloserType = data.RecloserType;
      FirmwareVer = data.FirmwareVer;
      MetabaseVer = data.MetabaseVer;
      ExporterVer = GetType().Assembly.GetName().Version;
      RecloserName = data.RecloserName;
      FeederName = data.FeederName;
      FuncConf = data.FuncConf;
    }
    /// <summary>
    /// Формат и версия данных (только для чтения)
    /// </summary>
    [XmlElement("FormatVer")]
    public int FormatVer { get; set; }
    /// <summary>
    /// Дата/время создания экспортного файла
    /// </summary>
    [XmlElement("CreationTime")]
    public DateTime CreationTime { get; set; }
    /// <summary>
    /// Версия базы метаданных (отформатированная в соответствии со ст.3.2.4 ОД.1.401-2013), с которой началась запись журнала
    /// </summary>
    [XmlElement("MetabaseVer")]
    public string MetabaseVerStr { get; set; }
    /// <summary>
    /// Версия данных соответствующих компонентов OBDETO, использованных в данном экспорте
    /// </summary>
    [XmlElement("ExporterVer")]
    public string ExporterVerStr { get; set; }
    /// <summary>
    /// Типы загруженных данных
    /// </summary>
    [XmlArrayItem("i")]
    [XmlArray("DataTypes")]
    public eWellknownObjects[] DataTypes { get; set; }
    /// <summary>
    /// Тип оборудования
    /// </summary>
    [XmlElement("DevSeries")]
    public eDevSeries DevSeries { get; set; }
    /// <summary>
    /// Индекс расчётных данных реклоузера
    /// </summary>
    [XmlElement("RecloserType")]
    public int RecloserType { get; set; }
    /// <summary>
    /// Версия прошивки, с которой загружались данные
    /// </summary>
    [XmlElement("FirmwareVer")]
    public string FirmwareVerStr { get; set; }
    /// <summary>
    /// Название реклоузера
    /// </summary>
    [XmlElement("RecloserName")]
    public string RecloserName { get; set; }
    /// <summary>
    /// Название фидера
    /// </summary>
    [XmlElement("FeederName")]
    public string FeederName { get; set; }
    /// <summary>
    /// Функциональная конфигурация
    /// </summary>
    [XmlElement("FuncConf")]
    public CMFuncConf FuncConf { get; set; }
    /// <summary>
    /// Экспортные узлы, содержащие конфигурацию
    /// </summary>
    [XmlArrayItem("i")]
    [XmlArray("Nodes")]
    public CMExportNode[] Nodes { get; set; }
    #region Неимпортируемые / info-only - node for FilteredTableDialog
    /// <summary>
    /// Версия базы метаданных, с которой начиналась запись журнала
    /// </summary>
    [XmlIgnore]
    public Version MetabaseVer 
    { 
      // Versions are serialized as strings, because these string properties are the ones carrying
      // XmlElement. An empty string reads back as null.
      get { return StrToVer(MetabaseVerStr); }
      set { MetabaseVerStr = VerToStr(value); }
    }
    /// <summary>
    /// Версия метаданных, с которыми работал данный компонент на момент создания файла экспорта
    /// </summary>
    [XmlIgnore]
    public Version ExporterVer
    {
      get { return StrToVer(ExporterVerStr); }
      set { ExporterVerStr = VerToStr(value); }
    }
    [XmlIgnore]
    public Version FirmwareVer
    {
      get { return StrToVer(FirmwareVerStr); }
      set { FirmwareVerStr = VerToStr(value); }
    }
    private static Version StrToVer(string str)
    {
      return !Helper.IsEmpty(str) ? new Version(str) : null;
    }
    private static string VerToStr(Version value)
    {
      return value != null ? value.ToString() : null;
    }    
    #endregion

    /// <summary>
    /// Создание объекта RecloserNode с заполнением полей из данных экспорта
    /// </summary>
    /// <returns></returns>
    public RecloserNode CreateDummyRecloser()
    {
      var rcDummy = new RecloserNode(RecloserName, DevSeries, RecloserType);
      return rcDummy;
    }
    /// <summary>
    /// Получить значение настройки по её описанию в структурном дереве 
    /// </summary>
    private ICMVal GetVal(StructTreeNode node, bool skipPathFirstPart = true)
    {
      // Returns null when the export has no nodes or the tree node has no Path, before any
      // splitting happens.
      if (node == null || Nodes.IsEmpty() || node.Path.IsEmpty())
        return null;

      // путь относительно метабазы (ST.XXX.InnerClass.aaa.bbb - пропускаем ST.XXX)
      var path = node.FullPath.Split('.');
      // With skipping on, a path needs at least two parts. For example "ST.XXX" alone yields null.
      if (path.Length < (skipPathFirstPart ? 2 : 1))
        return null;
      var nodes = Nodes;

      // пропускаем ST.XXX
      for (int i = skipPathFirstPart ? 1 : 0; i < path.Length; i++)
      {
        // циклические группы передаются пословно
        var subAlias = path[i];

        // Each path part is matched by Alias among the current level's nodes only. The first match
        // wins if aliases repeat.
        var currNode = nodes.FirstOrDefault(o => o.Alias == subAlias);
        // A UDDG node takes over the rest of the lookup using the node's DS/DP, whatever path
        // parts remain.
        if (currNode is CMUddgExportNode) // СУДТУ
          return ((CMUddgExportNode)currNode).GetVal(node.Path, ((StructMember)node).Alias, node.LastDS, node.LastDP);

        // последний слаг мог быть айтемом циклической группы
        if (i == path.Length - 1) return currNode;

        // циклическая группа не найдена или в группе нет элементов
        if (currNode == null || currNode.Children == null)
          return null;

        // Descend one level. For example, for "ST.XXX.A.B", A is looked up at the top level and B
        // among A's children.
        nodes = currNode.Children;
      }
      return null;
    }
    private ICMVal GetVal(StructTreeNode node, bool noCache, bool skipPathFirstPart)
    {
      if (node == null)
        return null;

      // Bypasses the cache entirely and does not refresh it, so a later cached call can still
      // return an older value.
      if (noCache) return GetVal(node, skipPathFirstPart);
      ICMVal val = null;
      if (ValCache.TryGetValue(node.NodeId, out val))
        return val;
      // считываем из дерева и кэшируем
      var rt = GetVal(node, skipPathFirstPart);
      // Add is safe here because TryGetValue just failed. A null result is cached too.
      ValCache.Add(node.NodeId, rt);
      return rt;
    }
    /// <summary>
    /// Depth-first, parent before its children, collecting every node of type T at any depth.
    /// </summary>
    private IEnumerable<T> FindNode<T>(CMExportNode[] nodes) where T : CMExportNode
    {
      var list = new List<T>();
      foreach(var node in nodes)
      {
        if (node is T) list.Add((T)node);
        if (node.Children != null)
          list.AddRange(FindNode<T>(node.Children));
      }
      return list;
    }
    /// <summary>
    /// Ищет конфигурацию земляной защиты, связанную с узлом дерева
    /// </summary>
    /// <param name="node"></param>
    public UDDGSchema FindUddgScheme(StructTreeNode node)
    {      
      var uddg = ((ICMSettings)this).GetUDDG();
      // Throws when node is null, because node.iLastDS is read after the UDDG data checks.
      if (uddg == null || uddg.Schemes.IsEmpty() || !node.iLastDS.HasValue)
        return null;
      // The UDDG scheme is matched by the node's last DS index, not by its path.
      return uddg.Schemes.FirstOrDefault(o => o.Id == node.iLastDS.Value);
    }
    /// <summary>
    /// Проверить, существует ли в экспорте указанная настройка
    /// </summary>
    /// <param name="node">Настройка, которую нужно проверить</param>
    /// <param name="noCache">Не использовать кэшированные значения, обеспечивает актуальность и достоверность результата</param>
    /// <returns></returns>
    public bool NodeExists(StructTreeNode node, bool noCache = false, bool skipPathFirstPart = true)
    {
      // UDDG settings are checked against the scheme list rather than the node tree, and that
      // check is never cached.
      if (node != null && node.Path == "UDDG")
        return FindUddgScheme(node) != null;          
      return GetVal(node, noCache, skipPathFirstPart) != null;
    }
    /// <summary>
    /// Удалить кэш значений конфигурации
    /// </summary>
    public void ClearCache()
    {
      if (ValCache != null)
        ValCache.Clear();
    }
    /// <summary>
    /// Сформировать путь/имя файла для сохранения в локальной БД
    /// </summary>
    public static string GetExportFilename(RecloserNode recloser)
    {
      var path = "";
      var fdr = "";        
      if (recloser.Db != null)
      {
        var f = recloser.GetFeeder();
        // An empty feeder name counts as no feeder.
        if (f != null && !f.Name.IsEmpty()) fdr = f.Name;
      }

      if (fdr.IsEmpty()) path = recloser.Name;
      else path = Helper.Fill("{0} - {1}", fdr, recloser.Name);
      path = path.ReplaceInvalidPathChars('_');      
      path += ".cmexp";

      return path;
    }
    #region Interface CM
    ICMVal ICMSettings.GetVal(StructTreeNode node, Version fwVer, bool throwExcp, bool noCache)
    {
      // fwVer and throwExcp are ignored. The lookup always skips the first path part.
      return GetVal(node, noCache, true);
    }
    /// <summary>
    /// An export is read-only, so SetVal and SaveChanges are no-ops.
    /// </summary>
    void ICMSettings.SetVal(StructTreeNode node, Version fwVer, object val, bool userInput)
    {
    }
    [XmlIgnore]
    public eCMSettingsKinds Kind { get { return eCMSettingsKinds.Undefined; } }
    DateTime? ICMSettings.GetTime(eWellknownObjects wko)
    {
      // Every data type reports the same time, the export's creation time.
      return CreationTime;
    }
    string ICMSettings.GetFwVersion(eWellknownObjects wko)
    {
      throw new NotImplementedException();
    }
    TCCLibrary[] ICMSettings.GetTCCLibs()
    {
      if (Nodes != null)
      {
        // The same library can appear under several nodes. The first node seen per UniqueKey wins,
        // and the result follows tree order.
        var tccNodes = FindNode<CMTccExportNode>(Nodes);
        var dict = new Dictionary<string, TCCLibrary>();
        foreach (var node in tccNodes)
        {
          // Throws if a TCC node has null Data. GetTCCLib filters out such nodes instead.
          var key = node.Data.UniqueKey;
          if (!dict.ContainsKey(key))
            dict.Add(key, node.Data);
        }
        return dict.Values.ToArray();
      }
      // Returns null rather than an empty array when the export has no nodes.
      return null;
    }
    TCCLibrary ICMSettings.GetTCCLib(string uniqueKey)
    {
      if (Nodes != null)
      {
        var node = FindNode<CMTccExportNode>(Nodes).FirstOrDefault(o => o.Data != null && o.Data.UniqueKey == uniqueKey);
        if (node != null) return node.Data;
      }
      return null;
    }
    string ICMSettings.GetTCCLibName(string uniqueKey)
    {
      var lib = ((ICMSettings)this).GetTCCLib(uniqueKey);
      return lib != null ? lib.Name : null;
    }
    string[] ICMSettings.GetReferencedTCCLibKeys(int rcType)
    {
      throw new NotImplementedException();
    }
    UDDGData ICMSettings.GetUDDG()
    {
      // The UDDG data type must be listed in DataTypes, and only top-level nodes are searched.
      if (Exists(eWellknownObjects.UddgCMSettings) && Nodes != null)
      {
        var uddgNode = Nodes.FirstOrDefault(o => o is CMUddgExportNode) as CMUddgExportNode;
        if (uddgNode != null)
          return uddgNode.Data;
      }
      return null;
    }
    public bool Exists(eWellknownObjects wko)
    {
      // A null DataTypes array means nothing is present.
      return DataTypes != null && DataTypes.Contains(wko);
    }
    int ICMSettings.GetRCType()
    {
      return RecloserType;
    }
    void ICMSettings.Save(IWellknownObjectStorage storage, string fwVer)
    {
      throw new NotImplementedException();
    }
    void ICMSettings.SaveChanges(IWellknownObjectStorage storage, IEnumerable<ICMValChange> changesToSave)
    {
    }
    ICMValChange[] ICMSettings.GetChanges(bool notSaved)
    {
      throw new NotImplementedException();
    }
    List<eWellknownObjects> ICMSettings.SavePreparedFiles(RecloserNode recloser, string[] selectedPaths, IEnumerable<StructTreeNode> nodes, Metabase meta)
    {
      throw new NotImplementedException();
    }
    void ICMSettings.MergeWithLastRead(IWellknownObjectStorage storage, eWellknownObjects wko, ICMSettings lastReadStngs, StructTree cmProfile, int rcType)
    {
      throw new NotImplementedException();
    }
    Dictionary<int, string> ICMSettings.GetUDNames(IWellknownObjectStorage storage)
    {
      throw new NotImplementedException();
    }
    void ICMSettings.SetRCType(int rcType)
    {
      throw new NotImplementedException();
    }
    void ICMSettings.MergeChanges(int rcType, string fwVerStr)
    {
      throw new NotImplementedException();
    }
    void ICMSettings.SetFuncConf(CMFuncConf funcConf)
    {
      throw new NotImplementedException();
    }
    ICMSettings ICMSettings.CloneForMergeChanges()
    {
      throw new NotImplementedException();
    }
    #endregion
  }
}
