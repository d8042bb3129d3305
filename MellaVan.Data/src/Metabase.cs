/*
 * Holds the metabase catalog in memory and provides loading, saving and lookups over it. The
 * catalog covers translations, properties keyed by alias, units, enums, message lists, structs,
 * command blocks, condition groups and firmware versions. Instances come either from the private
 * constructor over a MetabaseXml model or from MetaStorageLoader through file or database
 * storages. In the storage path, Version is taken from the storage and the override cache is
 * attached only on request. Assigning FWVersions rebuilds the per-series firmware ranges that
 * GetSupportedVers reads. CreateStructTree and CreateMemberTree call each other to flatten struct
 * definitions into StructTreeNode lists, sharing one node-id counter, while other helpers resolve
 * system enums, structs and log names by alias and device series.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MellaVan.Data;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;
using System.Data.Linq;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;
using CYDENOR.Common;

namespace MellaVan.Data
{
    /// <summary>
    /// Наиболее общие операции для работы с метабазой.
    /// Можно работать как с метабазой в памяти (увеличивается скорость обработки). Можно также напрямую - в этом случае происходит выполнение SQL-select-\delete-.. с метабазой в базе данных. Это - медленнее НО
    /// экономит используемую память
    /// </summary>
    public class Metabase
    {
        /// <summary>
        /// Prefix for user-defined signal slot aliases. GetUDDGSlotAlias appends a signal number to
        /// it through the "{0}{1}" pattern. IsUDDGSlotPath searches a path for it preceded by a
        /// dot.
        /// </summary>
        private const string UDSIGNALALIAS_PREFIX = "UDSignal";
        public const string COMMON_SUFFIX = "Common";
        public const string SIDE_SUFFIX = "Side";
        public const int EMPTY_Translation_Id = -1;

        /// <summary>
        /// Backing field for FWVersions. It is kept separate so that the setter can rebuild
        /// DevSeries_x_MinMaxFwVer whenever a new array is assigned.
        /// </summary>
        private DAL.FWver[] _FWVersions;

        /// <summary>
        /// ID, for example, to generate Dependencies
        /// </summary>
        public IDGenerator IDGen { get; internal set; }

        /// <summary>
        /// Весь каталог переводов в метабазе
        /// </summary>
        public List<MellaVan.Data.DAL.Translation> Translations { get; internal set; }

        /// <summary>
        /// Структуры метабазы
        /// </summary>
        public List<DAL.StructType> Structs { get; internal set; }

        /// <summary>
        /// Перечисления
        /// </summary>
        public List<DAL.EnumType> Enums { get; internal set; }

        /// <summary>
        /// Список сообщений
        /// </summary>
        public List<DAL.MsgList> MsgLists { get; internal set; }

        /// <summary>
        /// Единицы измерения
        /// </summary>
        public DAL.Units[] Units { get; internal set; }

        /// <summary>
        /// Время между одноимёнными точками двойной команды
        /// </summary>
        public List<DAL.HardcodeExpr> HardcodeExprs { get; internal set; }

        public List<DAL.Func> Funcs { get; internal set; }

        /// <summary>
        /// Все версии встроенного ПО всех устройств
        /// </summary>
        public DAL.FWver[] FWVersions
        {
            get { return _FWVersions; }
            internal set
            {
                // The per-series ranges are recomputed only when a different array reference is
                // assigned. If elements of the current array are changed in place and the same
                // array is assigned again, the ranges stay as they were.
                if (_FWVersions != value)
                {
                    _FWVersions = value;
                    ComposeDevFWVerRanges();
                }
            }
        }

        /// <summary>
        /// Версии встроенного ПО всех устройств
        /// </summary>
        public List<Soft> Softwares { get; internal set; }
        /// <summary>
        /// Структуры пакетов файлов ПО, формируемых при сохранении окончательного(Release) ПО
        /// </summary>
        public List<SoftPackDto> SoftPacks { get; internal set; }

        /// <summary>
        /// Command blocks (MBS-M: Ind32cm ; MBS-D: IndC_SPropVarX, IndC_Binp etc)
        /// </summary>
        internal List<DAL.CmdBlock> CmdBlocks { get; set; }

        /// <summary>
        /// Группы условий
        /// </summary>
        public List<DAL.CondGroup> CondGroups { get; set; }


        /// <summary>
        /// Свойства метабазы. Ключ - 'Алиас' свойства
        /// </summary>
        internal Dictionary<string, MellaVan.Data.DAL.Prop> Props { get; set; }
        /// <summary>
        /// Минимальные и максимальные версии ПО для каждого устройства
        /// </summary>
        internal Dictionary<eDevSeries, VerRangeBase> DevSeries_x_MinMaxFwVer { get; set; }

        /// <summary>
        /// Версия каталога
        /// </summary>
        public Version Version { get; internal set; }


        /// <summary>
        /// Локальный кэш деревьев, зависящих от оверрайдов.
        /// Оверрайды влияют на размеры, видимость, предопределённые действия со структурной группой 2(Протоколы FP-БЭ-,4х-)
        /// </summary>
        public List<TreeOvrCache> OvrCache
        {
            get;
            private set;
        }

        /// <summary>
        /// Создать кэш Override'ов - с помощью хэш-таблицы ускорить поиск свойств изменённых Override'ами
        /// </summary>
        /// <param name="cache"></param>
        private void SetOvrCache(List<TreeOvrCache> cache)
        {
            // The cache is stored even when null, and each entry then builds its own hash table.
            // Load calls this only when loadOvrCache is true, so otherwise OvrCache stays null.
            OvrCache = cache;
            if (cache != null)
                foreach (TreeOvrCache ovCache in cache)
                    ovCache.CreateHashTable();
        }

        /// <summary>
        /// Leaves every collection null, and DevSeries_x_MinMaxFwVer stays null too. FWVersions has
        /// to be assigned before GetSupportedVers can be called.
        /// </summary>
        public Metabase()
        {
        }

        /// <summary>
        /// Конструктор XML-Сереализатора
        /// </summary>
        /// <param name="metaXml"></param>
        private Metabase(MetabaseXml metaXml)
        {
            // Each collection of the XML model is materialised into the list or array type this
            // class exposes. The order of these assignments matters only for Version at the end.
            Translations = metaXml.Translations.ToList();
            // Props is keyed by Alias. ToDictionary throws ArgumentException if two properties in
            // the XML share an alias.
            Props = metaXml.Props.ToDictionary(o => o.Alias);
            Units = metaXml.Units.ToArray();
            // Assigning through the property, rather than the field, also builds the per-series
            // min/max firmware ranges.
            FWVersions = metaXml.FWVersions.ToArray();
            Softwares = metaXml.Softwares.ToList();
            SoftPacks = metaXml.SoftPackDtos.ToList();
            Enums = metaXml.Enums.ToList();
            MsgLists = metaXml.MsgLists.ToList();
            Structs = metaXml.Structs.ToList();
            CmdBlocks = metaXml.CmdBlocks.ToList();
            // Condition groups come from the values of a dictionary in the model, so their order
            // follows that dictionary.
            CondGroups = metaXml.CondGroups.Values.ToList();
            HardcodeExprs = metaXml.HardcodeExprs.ToList();
            Funcs = metaXml.Funcs.ToList();
            IDGen = metaXml.IDGen.Clone();
            Version = new Version(Props["DbDataVer"].ValStr);
        }

        /// <summary>
        /// Сохранить метабазу в хранилище
        /// </summary>
        /// <param name="path"></param>
        /// <param name="ovrCache"></param>
        /// <param name="format"></param>
        /// <param name="full"></param>
        /// <param name="rootTree"></param>
        /// <param name="includeSeries">null - include all</param>
        public void SaveToStorage(string path, List<TreeOvrCache> ovrCache,
            eFileMetaStorageFormat format, bool full = false, List<StructTreeNode> rootTree = null,
            eDevSeries[] includeSeries = null)
        {
            // create _full.xml and zip it to fileName
            XmlDocument doc = MetabaseXml.CreateDocument(this, includeSeries);
            // The document is built once, filtered by includeSeries, and reused below both for the
            // storage file and for the ".auto.xml" copy.
            MetabaseXml metaXml = new MetabaseXml(doc);
            metaXml.SaveToStorage(path, format, ovrCache, full);

            // Side files share the target path without its ".zip" suffix. For example,
            // "out/meta.zip" gives "out/meta.sql", "out/meta.auto.xml" and
            // "out/meta.roottree.xml".
            string pathNoExt = Helper.RemoveSuffixI(path, ".zip");
            // The SQL script is written only for a full save.
            if (full) metaXml.SaveAsSQL(pathNoExt + ".sql");
            // The plain XML copy is written on every save, full or not.
            MetabaseXml.SaveDocument(doc, pathNoExt + ".auto.xml");
            // The root tree is written only for a full save that also supplies rootTree. It is
            // stamped with this metabase's Version.
            if (full && rootTree != null)
                MetabaseXml.SaveNodesToXml(rootTree, Version, pathNoExt + ".roottree.xml");
        }

        public void SaveToXml(string path)
        {
            MetabaseXml.CreateAndSave(this, path);
        }
        /// <summary>
        /// Reads the XML model and builds the instance through the private constructor, so Version
        /// comes from the DbDataVer property rather than from a storage.
        /// </summary>
        public static Metabase LoadFromXml(string path)
        {
            MetabaseXml metaXml = MetabaseXml.Load(path);
            return new Metabase(metaXml); ;
        }

        /// <summary>
        /// Загрузить метабазу из хранилища
        /// </summary>
        private static Metabase Load(IMetaStorage storage, eLangs lang, BackgroundWorker worker,
            ProgressChangedEventHandler progressCallback, bool loadOvrCache)
        {
            // The nested stopwatch regions time the whole load, the storage read, and each stage
            // of the override cache separately.
            using (StopwatchRegion.New("Metabase.Load"))
            {
                Metabase meta = null;
                using (StopwatchRegion.New("MetaStorageLoader.LoadMetabase"))
                {
                    meta = MetaStorageLoader.LoadMetabase(storage, lang, worker, progressCallback);
                    // Version is overwritten with the storage's metadata version rather than taken
                    // from the loaded properties.
                    meta.Version = storage.MetadataVersion;
                }
                // The override cache is optional. LoadFromDatabase always passes false, so only
                // file storages can attach it.
                if (loadOvrCache)
                {
                    List<TreeOvrCache> ovrCache = null;
                    using (StopwatchRegion.New("LoadOvrCache"))
                        ovrCache = storage.LoadOvrCache();
                    using (StopwatchRegion.New("SetOvrCache"))
                        meta.SetOvrCache(ovrCache);
                }
                return meta;
            }
        }

        /// <summary>
        /// Загрузить только переводы
        /// </summary>
        private static Metabase LoadTranslationOnly(IMetaStorage storage, eLangs lang, BackgroundWorker worker)
        {
            // Loads only the translations. Version is still stamped from the storage so that
            // callers can check compatibility.
            Metabase meta = MetaStorageLoader.LoadTranslationOny(storage, lang, worker, null);
            meta.Version = storage.MetadataVersion;
            return meta;
        }

        public static Metabase LoadFromFileStorage(string path, eLangs lang, BackgroundWorker worker,
            ProgressChangedEventHandler progressCallback, bool loadOvrCache = true)
        {
            // The storage is disposed as soon as Load returns, so everything needed must already
            // be in the returned Metabase.
            using (FileMetaStorage storage = FileMetaStorage.Open(path))
            {
                return Load(storage, lang, worker, progressCallback, loadOvrCache);
            }
        }

        public static Metabase LoadFromDatabase(string connectionString, string formId, eLangs lang,
            BackgroundWorker worker, ProgressChangedEventHandler progressCallback)
        {
            using (DbMetaStorage storage = new DbMetaStorage(formId, connectionString))
            {
                // Object tracking is switched off before loading, so the database context does not
                // track the loaded entities.
                storage.ObjectTrackingEnabled = false;
                return Load(storage, lang, worker, progressCallback, false);
            }
        }

        public static Metabase LoadTranslationOnlyFromFile(string path, eLangs lang, BackgroundWorker worker)
        {
            using (FileMetaStorage storage = FileMetaStorage.Open(path))
            {
                return LoadTranslationOnly(storage, lang, worker);
            }
        }


        /// <summary>
        /// Returns null both when no properties were loaded and when the alias is unknown. It does
        /// not throw.
        /// </summary>
        public string GetProp(string alias)
        {
            if (Props == null) return null;
            if (Props.ContainsKey(alias))
                return Props[alias].ValStr;
            else
                return null;
        }
        /// <summary>
        /// Creates the dictionary on first use. An existing property is updated through SetValue,
        /// and a new alias is added as a new Prop.
        /// </summary>
        public string SetProp(string alias, object value)
        {
            if (Props == null)
                Props = new Dictionary<string, DAL.Prop>();

            if (Props.ContainsKey(alias))
                Props[alias].SetValue(value);
            else
                Props.Add(alias, new MellaVan.Data.DAL.Prop(alias, value));
            // The result is always null, whether the property was added or updated.
            return null;
        }


        /// <summary>
        /// Создать Минимальные и максимальные версии ПО для каждого устройства
        /// </summary>
        private void ComposeDevFWVerRanges()
        {
            // A fresh dictionary is built and then swapped in at the end. A null firmware array
            // therefore yields an empty map, not null.
            Dictionary<eDevSeries, VerRangeBase> minMax = new Dictionary<eDevSeries, VerRangeBase>();

            if (_FWVersions != null)
            {
                Version min, max;
                // Groups the versions by device series and takes the lowest and highest
                // System.Version in each group. For example, 1.0, 2.3 and 1.5 give the range 1.0
                // to 2.3 with the maximum included.
                foreach (var fwVerPerDevSeries in _FWVersions.GroupBy(o => o.DevSeriesId))
                {
                    min = fwVerPerDevSeries.Select(o => o.Version).Min();
                    max = fwVerPerDevSeries.Select(o => o.Version).Max();
                    minMax.Add(fwVerPerDevSeries.Key, new VerRangeBase(min, max, maxInclusive: true));
                }
            }

            DevSeries_x_MinMaxFwVer = minMax;
        }

        /// <summary>
        /// Запросить минимально и максимально поддерживаемые версии ПО для указанного устройства
        /// </summary>
        /// <param name="series"></param>
        /// <returns></returns>
        public VerRangeBase GetSupportedVers(eDevSeries series)
        {
            // Returns null for a series that has no firmware versions. It requires FWVersions to
            // have been assigned at least once.
            if (DevSeries_x_MinMaxFwVer.ContainsKey(series))
                return DevSeries_x_MinMaxFwVer[series];
            else return null;
        }

        /// <summary>
        /// Создать дерево члена структуры (SDill переменных, полей структурных полей)
        /// </summary>
        /// <returns></returns>
        private static List<StructTreeNode> CreateMemberTree(DAL.StructMember m, ref int nodeId, int parentNodeId, int level, string path,
            eDevSeries devSeries, bool withStructNodes, int? maxLevel, TreeOvrCache ovrCache, bool protGroup1Only)
        {
            // Returns this member's node followed by all of its flattened descendants. The list is
            // empty when the member is hidden by constant visibility.
            List<StructTreeNode> list = new List<StructTreeNode>();
            // nodeId is passed by ref and pre-incremented, so every node gets the next number from
            // a counter shared by the whole tree build. The id is used up even if the node is
            // dropped just below.
            StructTreeNode memberWithOverrides = new StructTreeNode(m, ++nodeId, parentNodeId, level, path, devSeries, ovrCache);
            //Invisible, members with STATIC visibility or with visibility returned by Overrides
            DAL.Expr visibleExpr = memberWithOverrides.VisibleExpr;
            // Only a constant expression can prune a member here. A constant false drops the
            // member and its whole subtree, while a non-constant expression keeps the node.
            if (visibleExpr != null && visibleExpr.IsConstant)
            {
                if (!visibleExpr.BoolVal.Value)
                    return list;
            }
            list.Add(memberWithOverrides);
            // Struct-typed members are expanded recursively. The checks below throw at once if the
            // member has no struct type id or no resolved struct.
            if (m.IsTypeOfStruct)
            {
                if (!m.StructTypeId.HasValue)
                    throw new NullReferenceException(Helper.Fill("StructTypeId is NULL for field {0}", m.Alias));
                if (m.StructType == null)
                    throw new NullReferenceException(Helper.Fill("StructType is NULL for field {0}", m.Alias));
                // Extends the dotted path with this member's alias before recursing. A parent path
                // "Prot" and member "Group1" give "Prot.Group1". The member's own node keeps the
                // parent path.
                if (Helper.IsEmpty(path))
                    path = m.Alias;
                else
                    path += '.' + m.Alias;
                // Children are attached under this member's node id, one level deeper, and inherit
                // the same override cache and filters.
                List<StructTreeNode> subStructList = CreateStructTree(m.StructType, ref nodeId, memberWithOverrides.NodeId,
                    level + 1, path, withStructNodes, maxLevel, ovrCache, protGroup1Only);
                // For protocol point, library slot and UDDG slot instances, the instance's DS and
                // DP are pushed to every flattened descendant that has no LastDS or LastDP of its
                // own. The cached integer forms are then recalculated.
                if (m.IsProtocolPointInstance || m.IsTCCLibSlotInstance || m.IsUDDGSlotInstance)
                {
                    foreach (var subMemberNode in subStructList)        //Name of Instances (IEC_MeasurPoint_101..)  assign to all subfields
                    {
                        if (subMemberNode.LastDS == null && m.DS != null)
                        {
                            subMemberNode.DS = m.DS;
                            subMemberNode.CalcLastDSasInt();
                        }
                        if (subMemberNode.LastDP == null && m.DP != null)
                        {
                            subMemberNode.DP = m.DP;
                            subMemberNode.CalcLastDPasInt();
                        }
                    }
                }


                // A firmware bound on the member is applied to every descendant in the flattened
                // list, not only to direct children.
                if (m.FWMin != null || m.FWMax != null)
                {
                    foreach (var subMemberNode in subStructList)        //Наследовать условие на версию ПО
                        subMemberNode.InheritFwCondition(m);
                }

                list.AddRange(subStructList);
            }
            return list;
        }

        /// <summary>
        /// Создать дерево структуры
        /// </summary>
        /// <returns></returns>
        private static List<StructTreeNode> CreateStructTree(DAL.StructType s, ref int nodeId, int? parentNodeId, int level,
            string path, bool withStructNodes, int? maxLevel, TreeOvrCache ovrCache, bool protGroup1Only)
        {
            // The list is pre-sized for one struct node plus one entry per member. Nested members
            // can still grow it.
            List<StructTreeNode> localList = new List<StructTreeNode>(s.Members != null ? s.Members.Count + 1 : 1);
            int structMemberLevel = level;

            // A struct node is emitted for the root call (no parent) or when withStructNodes is
            // true. Otherwise the members attach directly to the caller's member node at the same
            // level.
            if (withStructNodes || !parentNodeId.HasValue)
            {
                var s2 = new StructTreeNode(s, ++nodeId, parentNodeId, level, path);
                localList.Add(s2);
                // At the root, the path becomes the struct alias. A root "Prot" therefore gives
                // members the path "Prot".
                if (!parentNodeId.HasValue)
                    path = s.Alias;
                parentNodeId = s2.NodeId;
                structMemberLevel++;
            }

            // maxLevel caps the level at which members may appear. With a root node and maxLevel
            // 0, members would be at level 1, so only the root node is returned.
            if (maxLevel.HasValue && maxLevel < structMemberLevel)
                return localList;
            if (s.Members == null)
                return localList;


            foreach (DAL.StructMember m in s.Members)
            {
                // When protGroup1Only is set, the struct-typed members Group2, Group3 and Group4
                // are skipped inside the "Prot" struct or under any path ending in "Prot". Only
                // Group1 of the protection structure is built.
                if (protGroup1Only && m.IsTypeOfStruct)
                {
                    if (Helper.In(m.Alias, "Group2", "Group3", "Group4")
                        && (s.Alias == "Prot" || (path != null && path.EndsWith("Prot"))))
                    {
                        continue;
                    }
                }
                // parentNodeId has a value here, either from the caller or from the struct node
                // created above. Members take the device series of the struct that owns them.
                var subStruct = CreateMemberTree(m, ref nodeId, parentNodeId.Value, structMemberLevel, path, s.DevSeriesId,
                    withStructNodes, maxLevel, ovrCache, protGroup1Only);
                localList.AddRange(subStruct);
            }

            return localList;
        }

        /// <summary>
        /// Создать список деревьев из списка структур Со структурами верхнего уровня
        /// </summary>
        /// <param name="rootStructAliases"></param>
        /// <param name="devSeries"></param>
        /// <returns></returns>
        public List<StructTreeNode> CreateMultiStructTree(string[] rootStructAliases, bool withStructNodes, eDevSeries? devSeries,
            int? maxLevel, TreeOvrCache ovrCache, bool protGroup1Only)
        {
            // The initial capacity only avoids early reallocations. The list grows past it if
            // needed.
            List<StructTreeNode> tree = new List<StructTreeNode>(10000);
            // A single counter is shared across all selected roots, so node ids run from 1 and
            // stay unique over the combined list.
            int i = 0;
            foreach (DAL.StructType s in Structs)
            {
                // A null alias array selects every struct, and a null series selects every device
                // series.
                if (rootStructAliases == null || rootStructAliases.Contains(s.Alias))
                    if (!devSeries.HasValue || s.DevSeriesId == devSeries.Value)
                    {
                        List<StructTreeNode> localList = CreateStructTree(s, ref i, null, 0, null, withStructNodes,
                            maxLevel, ovrCache, protGroup1Only);
                        tree.AddRange(localList);
                    }
            }
            return tree;
        }

        /// <summary>
        /// Создать список деревьев из своиство и уставок по списку структур
        /// </summary>
        /// <param name="structAliases"></param>
        /// <returns></returns>
        public List<StructTreeNode> CreateMultiStructTree(string[] structAliases, eDevSeries series)
        {
            // Builds the trees with struct nodes only at the roots, no level limit, no override
            // cache and every protection group included.
            return CreateMultiStructTree(structAliases, false, series, null, null, false);
        }
        /// <summary>
        /// Создать дерево структуры с заданным алиасом структуры
        /// </summary>
        /// <param name="sysStruct"></param>
        /// <returns></returns>
        public List<StructTreeNode> CreateStructTree(eSysStructs sysStruct, eDevSeries devSeries, TreeOvrCache ovrCache,
            int? maxLevel = null)
        {
            // The struct must exist for the given series under the enum name as alias, or an
            // exception is thrown. Node ids start at 1.
            string structAlias = GetAlias(sysStruct);
            int i = 0;
            DAL.StructType s = Structs.FirstOrDefault(o => o.DevSeriesId == devSeries && o.Alias == structAlias);
            if (s == null)
                throw new Exception(Helper.Fill("Struct {0}.{1} not exists in metabase", devSeries, structAlias));
            return CreateStructTree(s, ref i, null, 0, null, false, maxLevel, ovrCache, false);
        }

        /// <summary>
        /// The alias of a system enum is the name of the enum member.
        /// </summary>
        public static string GetAlias(eSysEnums @enum)
        {
            return @enum.ToString();
        }

        /// <summary>
        /// Computed once when the type is initialised, from the names of eSysEnums. IsSysEnumAlias
        /// compares against this array.
        /// </summary>
        private static string[] sysEnumAliases = Enum.GetNames(typeof(eSysEnums));

        public static string GetAlias(eSysStructs @struct)
        {
            return @struct.ToString();
        }


        /// <summary>
        /// Получить системное перечисление
        /// </summary>
        /// <param name="?"></param>
        /// <returns></returns>
        public DAL.EnumType GetSysEnum(eDevSeries? series, eSysEnums enumType)
        {
            string alias = GetAlias(enumType);
            //FW5_0 and newer have not EnumType.DevSeriesId properties
            DAL.EnumType sysEnum = Enums.FirstOrDefault(o => o.Alias == alias && o.DevSeriesId == series);
            if (sysEnum == null)
            {
                if (series.HasValue)
                {
                    sysEnum = Enums.FirstOrDefault(o => o.Alias == alias && o.DevSeriesId == null);
                }
                if (sysEnum == null)
                    throw new Exception(Helper.Fill("System enum '{0}.{1}' was not found", series, alias));
            }
            return sysEnum;
        }

        /// <summary>
        /// Получить системное перечисление
        /// </summary>
        /// <param name="?"></param>
        /// <returns></returns>
        public DAL.EnumVal GetSysEnumVal(eDevSeries? series, eSysEnums enumType, int val, bool throwEcxp = true)
        {
            // throwEcxp is passed only to GetValue. A missing enum type still throws inside
            // GetSysEnum.
            return GetSysEnum(series, enumType).GetValue(val, throwEcxp);
        }
        /// <summary>
        /// Получить имя элемента перечисления (без использования данных устройства?)
        /// </summary>
        /// <param name="series"></param>
        /// <param name="val"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public string GetSysEnumValName(eDevSeries? series, eSysEnums enumType, int val, eLangs lang, bool throwEcxp = true)
        {
            // Returns null if no value comes back. Otherwise it returns the value's name in the
            // requested language.
            DAL.EnumVal enumVal = GetSysEnumVal(series, enumType, val, throwEcxp);
            if (enumVal != null)
                return enumVal.Name.GetByLang(lang, false);
            else
                return null;
        }

        /// <summary>
        /// </summary>
        /// <param name="val"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public string GetTCCTypeValName(int val, eLangs lang)
        {
            // The TCC type enum is always resolved for the Type1 series, without throwing on an
            // unknown value.
            return GetSysEnumValName(eDevSeries.Type1, eSysEnums.TCCType, val, lang, false);
        }

        /// <summary>
        /// </summary>
        /// <param name="val"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public string GetLogStr(Enum val, eLangs lang)
        {
            // The LogStr entry is looked up by the name of the given enum member, in the
            // series-independent enum.
            return GetSysEnum(null, eSysEnums.LogStr).GetValue(val.ToString()).Name.GetByLang(lang, false);
        }

        /// <summary>
        /// Системная структура
        /// </summary>
        /// <param name="structType"></param>
        /// <param name="series"></param>
        /// <returns></returns>
        public StructType GetSysStruct(eSysStructs structType, eDevSeries series, bool throwEx = true)
        {
            string structAlias = GetAlias(structType);

            // The struct is matched by series and alias. With throwEx false, a missing struct
            // returns null instead of throwing.
            DAL.StructType s = Structs.FirstOrDefault(o => o.DevSeriesId == series && o.Alias == structAlias);
            if (s == null)
                if (throwEx)
                    throw new Exception(Helper.Fill("System struct '{0}' was not found", structAlias));
            return s;
        }

        public string GetLogTypeName(eWellknownObjects logType, eDevSeries series, eLangs lang)
        {
            // throwEx is true, so a missing Commands struct throws. A null result comes only from
            // missing members or an unknown log type alias.
            DAL.StructType structType = GetSysStruct(eSysStructs.Commands, series, throwEx: true);
            if (structType != null && structType.Members != null)
            {
                DAL.StructMember member = structType.Members.FirstOrDefault(o => o.Alias == logType.ToString());
                if (member != null)
                {
                    return member.Name.GetByLang(lang, false);
                }
            }
            return null;
        }

        public string GetLogTypeName(eWellknownObjects logType, eLangs lang)
        {
            // Tries every series the metabase has structs for, in enum order, and returns the first
            // name found. Such a series without a Commands struct throws here instead of being skipped.
            foreach (eDevSeries devSeries in Structs.Select(o => o.DevSeriesId).Distinct().OrderBy(o => o))
            {
                string fromStruct = GetLogTypeName(logType, devSeries, lang);
                if (fromStruct != null)
                    return fromStruct;
            }
            return null;
        }


        /// <summary>
        /// The alias combines the prefix with the number. For example, signal 7 gives the prefix
        /// followed by 7.
        /// </summary>
        public static string GetUDDGSlotAlias(int signalNo)
        {
            return Helper.Fill("{0}{1}", UDSIGNALALIAS_PREFIX, signalNo);
        }
        public static bool IsUDDGSlotPath(string path)
        {
            // The prefix must be preceded by a dot, so it matches only a nested segment, as in
            // "X.UDSignal3.Val", and not a path that starts with it.
            return path.Contains(Helper.Fill(".{0}", UDSIGNALALIAS_PREFIX));
        }

        /// <summary>
        /// FP-M, FP-D: INDx (биржевые таблицы), Группы Защит, Области питания)
        /// Разные блоки, которые можно объединить по SDILL или по NumOfParams для управления значениями параметров
        /// </summary>
        public DAL.CmdBlock[] GetBlocks(eDevSeries series, DAL.eCmdBlockTypes blockType)
        {
            // Blocks of one type for one series, ordered by the position of the member behind each
            // block's main command.
            DAL.CmdBlock[] blocks = CmdBlocks.Where(o => o.BlockTypeId == blockType && o.DevSeries == series)
                .OrderBy(o => o.MainCmd.CmdMember.Position).ToArray();
            return blocks;
        }
        public DAL.CmdBlock[] GetBlocks(eDevSeries series)
        {
            // Same as above, but includes blocks of every type for the series.
            DAL.CmdBlock[] blocks = CmdBlocks.Where(o => o.DevSeries == series)
                .OrderBy(o => o.MainCmd.CmdMember.Position).ToArray();
            return blocks;
        }

        /// <summary>
        /// Получить имя системного перечисления
        /// </summary>
        /// <param name="series"></param>
        /// <param name="sysEnum"></param>
        /// <param name="code"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public string GetSysEnumName<T>(eDevSeries series, eSysEnums sysEnum, int code, eLangs lang) where T : struct, IConvertible
        {
            // If no translated name is found, the code is converted to T and its string form is
            // used. An unknown code therefore still yields text.
            string name = GetSysEnumValName(series, sysEnum, code, lang, false);
            if (Helper.IsEmpty(name))
                name = Helper.To<T>(code).ToString();
            return name;
        }

        public DAL.MsgList GetMsgList(eDevSeries series, eWellknownObjects wko)
        {
            if (MsgLists == null) return null;
            // A message list is matched by series and by the name of the well-known object as
            // alias. It is null when none is loaded.
            return MsgLists.FirstOrDefault(o => o.DevSeriesId == series && o.Alias == wko.ToString());
        }

        public string GetLogName(eWellknownObjects logType, eLangs lang)
        {
            // The Type1 Commands struct is searched first and Type2 only as a fallback.
            // GetSysStruct throws if either struct it reaches is missing.
            DAL.StructMember member = GetSysStruct(eSysStructs.Commands, eDevSeries.Type1).Members
.FirstOrDefault(o => o.Alias == logType.ToString());

            if (member == null)
                member = GetSysStruct(eSysStructs.Commands, eDevSeries.Type2).Members
    .FirstOrDefault(o => o.Alias == logType.ToString());
            if (member != null)
            {
                return member.Name.GetByLang(lang, false);
            }
            return null;
        }

        public static string[] GetPointStructUniqueMemberAliases(string pointStructAlias)
        {
            // Picks the member aliases that identify a point, based on the protocol prefix of the
            // struct alias. An unrecognised prefix returns null.
            if (pointStructAlias.StartsWithI("Modbus_"))//modbus
                return new string[] { "Number" };
            else if (pointStructAlias.StartsWithI("IEC104_"))
            {
                // The IEC104 measured point struct is identified by the deadband address as well
                // as the address. Other IEC104 points use the address alone.
                if (pointStructAlias == GetAlias(eSysStructs.IEC104_MeasurPoint))
                    return new string[] { "Address", "DbandAddr" };
                else
                    return new string[] { "Address" };
            }
            else if (pointStructAlias.StartsWithI("DNP3_"))
                return new string[] { "Index" };
            else if (pointStructAlias.StartsWithI("IOI_"))
                return new string[] { "Number" };
            else if (pointStructAlias.StartsWithI("VIOM_"))
                return new string[] { "Cmd" };
            return null;
        }

        private static string[] GetNonActiveProtStates(string protAlias)
        {
            // Maps a protection alias to the state names in which it counts as not active. An
            // empty array means no state is treated as inactive, and unknown aliases get Blocked
            // and Passive.
            switch (protAlias)
            {
                case "ARLS":
                case "ARNAP":
                    return new string[] { "Open", "Closed_1", "Passive" };
                case "ARSEC":
                    return new string[] { "Open", "Closed", "Passive" };
                case "SEC":
                    return new string[] { "Open", "Closed" };
                case "EFID":
                    return new string[] { "Blocked", "Passive", "EFflag" };
                case "OCIDa":
                case "OCIDb":
                case "OCIDc":
                    return new string[] { "Blocked", "Passive", "OCflag" };
                case "SEFID":
                    return new string[] { "Blocked", "Passive", "SEFflag" };
                case "AROC":
                case "AROF":
                case "AROV":
                case "ARSEF":
                case "ARUF":
                case "ARUV":
                case "ARSDP":
                    return new string[] { "Open", "Closed_1", "Passive" };
                case "CLP":
                case "ART":
                    return new string[] { "Passive" };
                case "VRC":
                    return new string[] { "PowerGood" };
                case "SD":
                    return new string[0];
                case "Closed":
                    return new string[0];
                case "OCRMode":
                    return new string[0];
                default:
                    return new string[] { "Blocked", "Passive" };
            }
        }

        public static int[] GetNonActiveProtStates(string protAlias, DAL.EnumType enm)
        {
            List<int> codeList = new List<int>();
            string[] protStates = GetNonActiveProtStates(protAlias);
            foreach (string state in protStates)
            {
                // Each state name gets a "pst_" prefix and is looked up without throwing. States
                // missing from the enum are skipped, so "ARSEC" yields the codes of pst_Open,
                // pst_Closed and pst_Passive, or fewer.
                var enumVal = enm.GetValue("pst_" + state, false);
                if (enumVal != null)
                    codeList.Add(enumVal.Value);
            }
            return codeList.ToArray();
        }

        /// <summary>
        /// Сохранить комментарии Override
        /// </summary>
        /// <param name="meta"></param>
        private static void SetOverrideComments(Metabase meta)
        {
            if (meta.Structs == null)
                return;
            foreach (DAL.StructType s in meta.Structs)
            {
                // Only point-list structs, whose alias contains "_Points_", are processed.
                if (s.Alias.Contains("_Points_") && s.Members != null)
                {
                    foreach (DAL.StructMember m in s.Members)
                    {
                        if (m.StructType != null)
                        {
                            foreach (DAL.StructMember mi in m.StructType.Members)
                            {
                                if (mi.Overrides != null)
                                {
                                    // Picks the first override of an inner member whose ParentPath
                                    // starts with "PPoint" and equals the alias of the outer
                                    // member.
                                    DAL.Override o = mi.Overrides
                                        .FirstOrDefault(o1 => (o1.ParentPath != null && o1.ParentPath.StartsWith("PPoint")
                                            && o1.ParentPath == m.Alias));
                                    if (o != null)
                                    {
                                        // The comment uses the outer member's NewAlias, then
                                        // NameEN, then Alias, whichever is first not null.
                                        o.Comments = m.NewAlias ?? m.NameEN ?? m.Alias;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Сохранить комментарии Override
        /// </summary>
        internal void SetOverrideComments()
        {
            SetOverrideComments(this);
        }

        private static void RemoveUslessTranslations(Metabase meta)
        {
            if (meta.Translations == null)
                return;
            foreach (DAL.Translation t in meta.Translations)
            {
                // A language text equal to the English one is cleared. For example, RU "Open" next
                // to EN "Open" becomes null, and differing texts are kept.
                if (t.RU == t.EN)
                    t.RU = null;
                if (t.PL == t.EN)
                    t.PL = null;
                if (t.PT == t.EN)
                    t.PT = null;
                if (t.ES == t.EN)
                    t.ES = null;
                if (t.CN == t.EN)
                    t.CN = null;
            }
        }


        internal void RemoveUslessTranslations()
        {
            RemoveUslessTranslations(this);
        }

        public static bool IsSysEnumAlias(string alias)
        {
            // True only for an exact match with the name of an eSysEnums member.
            return sysEnumAliases.Contains(alias);
        }

        public DAL.StructMember FindMember(string ds, string dp, eDevSeries series)
        {
            // Linear scan over the top-level members of the series' structs. Nested struct members
            // are not searched, and the first DS and DP match wins.
            foreach (DAL.StructType s in this.Structs)
            {
                if (s.DevSeriesId == series && s.Members != null)
                {
                    foreach (DAL.StructMember m in s.Members)
                    {
                        if (m.DS == ds && m.DP == dp)
                            return m;
                    }
                }
            }
            return null;
        }
    }
}
