/*
 * Builds the in-memory metabase from an IMetaStorage. LoadTables reads every table into arrays or
 * id-keyed dictionaries on a fresh loader and seeds an IDGenerator with each table's highest id.
 * The Compose and Finalizing methods then replace stored foreign-key ids with object references
 * and translated strings. The loader's fields are the shared state: each step reads dictionaries
 * filled by LoadTables, and some steps build index dictionaries (overrides per member, members per
 * structure) that later steps read, so call order matters. LoadMetabase runs the full chain with
 * progress reports, LoadTranslationOny a shorter one, and any id missing from a dictionary read
 * through its indexer throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MellaVan.Data.DAL;
using s = System.String;
using CYDENOR.Common;
using MellaVan.Data.Dto;

namespace MellaVan.Data
{
    /// <summary>
    /// Загрузчик метабазы из хранилища: загружает все таблицы и связывает их объекты в памяти.
    /// </summary>
    internal class MetaStorageLoader
    {
        #region Loaded table objects
        /// <summary>
        /// Kept as an array because ComposeProps re-keys it by Alias rather than by id.
        /// </summary>
        private Prop[] props;
        private IDictionary<int, Translation> transl;
        private IDictionary<int, FWver> fwVers;
        private IDictionary<int, StructType> structs;
        private IDictionary<int, StructMember> members;
        private IDictionary<int, Units> units;
        private IDictionary<int, EnumVal> enumVals;
        private IDictionary<int, EnumType> enums;
        private Cond[] conds;
        private IDictionary<int, CondGroup> condGroups;
        /// <summary>
        /// Parent condition group id mapped to its child group ids in Position order; built at the
        /// end of LoadTables from CondGroupChild rows and consumed by ComposeConditions.
        /// </summary>
        private IDictionary<int, int[]> condGroup_x_Childs;
        private IDictionary<int, Editor> editors;
        private IDictionary<int, ComboEdit> comboEdits;
        private ComboEditItem[] comboItems;
        private IDictionary<int, NumericEdit> numEdits;
        private IDictionary<int, TextEdit> textEdits;
        private IDictionary<int, CheckEdit> checkEdits;
        private IDictionary<int, DateTimeEdit> dateEdits;
        private IDictionary<int, TimeSpanEdit> timespanEdits;
        private EditorVariant[] editVaraints;
        private IDictionary<int, Expr> exprs;
        private Override[] overrides;
        private IDictionary<int, CmdDescr> cmdDescrs;
        private CmdBlock[] cmdBlocks;
        private IDictionary<int, Soft> softs;
        private SoftPack[] softPacks;
        private SoftPackItem[] softPackItems;
        private ObjVer[] objVerItems;
        private IDictionary<int, HardcodeExpr> hardcodes;
        private IDictionary<int,HardcodeExprItem> hardcodeItems;
        private IDictionary<int, Func> funcs;
        private IDictionary<int, FuncArg> funcArgs;
        #endregion
        #region Collecting structures
        /// <summary>
        /// Members grouped by StructId; filled by FinalizingStructMembers or by the inline loop in
        /// LoadTranslationOny, and read by FinalizingStructs, so it must be filled before that
        /// call.
        /// </summary>
        private Dictionary<int, List<StructMember>> structId_x_Members;
        /// <summary>
        /// Overrides grouped by MemberId; created by ComposeMemberOverrides and read by
        /// FinalizingStructMembers, which calls ContainsKey on it and so needs it non-null.
        /// </summary>
        private Dictionary<int, List<Override>> memberId_x_Overrides;
        private IDictionary<int, Msg> messages;
        private IDictionary<int, MsgList> msgLists;
        #endregion
        /// <summary>
        /// Seeded table by table through QueryTable and QueryTableAsDict during LoadTables; both
        /// public loaders hand the metabase a Clone of it.
        /// </summary>
        private IDGenerator IDGen;

        /// <summary>
        /// Sends the same percent and message to whichever sinks are given; a null worker or null
        /// callback is skipped, and both may be notified. The callback gets a null sender.
        /// BackgroundWorker.ReportProgress throws InvalidOperationException if the worker was not
        /// set to report progress.
        /// </summary>
        private static void ReportProgress(int percent, s msg, BackgroundWorker worker, ProgressChangedEventHandler progressCallback)
        {
            if (worker != null)
            {
                worker.ReportProgress(percent, msg);
            }
            if (progressCallback != null)
            {
                progressCallback(null, new ProgressChangedEventArgs(percent, msg));
            }
        }
        /// <summary>
        /// узловые объекты
        /// </summary>
        private Dictionary<string, Prop> ComposeProps()
        {
            // ToDictionary throws ArgumentException if two props share an Alias, so aliases must
            // be unique.
            return props.ToDictionary(o => o.Alias);
        }
        /// <summary>
        /// "листо" объекты перечислений дополняем строковыми данными
        /// </summary>
        private void ComposeEnumVals()
        {
            foreach (var ev in enumVals.Values)
            {
                // NameTranslId is a plain int here: a negative value means no name, so -1 leaves
                // Name as loaded, while 0 counts as a valid translation id.
                if (ev.NameTranslId >= 0)
                {
                    ev.Name = transl[ev.NameTranslId];
                }
                if (ev.DescrTranslId.HasValue)
                {
                    ev.Description = transl[ev.DescrTranslId.Value];
                }
                // Called once per value, after its translated name and description are attached.
                ev.CalcFWMinMax();
            }
        }
        /// <summary>
        /// формируем массив/список/карту перечислений
        /// </summary>
        private List<EnumType> ComposeEnums()
        {
            // For each enum, scans all enum values, keeps those whose EnumId matches and stores
            // them sorted by Position; an enum with no values gets an empty list. For example,
            // values at positions 2, 0, 1 are stored in the order 0, 1, 2.
            foreach (var e in enums.Values)
            {
                ((EnumType)e).SetValues(enumVals.Values.Where(v => v.EnumId == e.Id).OrderBy(v => v.Position).ToList());

                if (e.NameTranslId.HasValue)
                {
                    e.Name = transl[e.NameTranslId.Value];
                }
                if (e.DescrTranslId.HasValue)
                {
                    e.Description = transl[e.DescrTranslId.Value];
                }
            }
            // Returns the same objects held in the enums dictionary, so later steps that link
            // members and message lists to enums point at these instances.
            return enums.Values.ToList();
        }
        /// <summary>
        /// "листо" объекты сообщений дополняем строковыми данными
        /// </summary>
        private void ComposeMsgs()
        {
            foreach (var msg in messages.Values)
            {
                // MsgValId is required: a message whose value id is missing from enumVals throws
                // here, while the info value is linked only when its id is present.
                msg.MsgVal = enumVals[msg.MsgValId];
                if (msg.InfoValId.HasValue) msg.InfoVal = enumVals[msg.InfoValId.Value];
            }
        }
        /// <summary>
        /// формируем скопления сообщений (не забываем при этом про списки сообщений, с которых собирается конфигурация прибора)
        /// </summary>
        private List<MsgList> ComposeMsgLists()
        {
            foreach (var msgl in msgLists.Values)
            {
                // Each message list increments RefCount on its message enum and, if present, on
                // its info enum; FinalizingStructMembers adds to the same counters for enum-typed
                // members.
                msgl.MsgEnum = enums[msgl.MsgEnumId];
                msgl.MsgEnum.RefCount++;
                if (msgl.InfoEnumId.HasValue)
                {
                    msgl.InfoEnum = enums[msgl.InfoEnumId.Value];
                    msgl.InfoEnum.RefCount++;
                }
                // Messages keep the enumeration order of the messages dictionary; they are not
                // sorted by any position.
                msgl.Messages = messages.Values.Where(v => v.MsgListId == msgl.Id).ToList();
                // NameTranslId is required for a message list; the description is optional.
                msgl.Name = transl[msgl.NameTranslId];
                if (msgl.DescrTranslId.HasValue)
                {
                    msgl.Description = transl[msgl.DescrTranslId.Value];
                }
            }
            return msgLists.Values.ToList();
        }
        /// <summary>
        /// формируем наборы аппаратных исходников
        /// </summary>
        private void ComposeHardcodeExprs()
        {
            // First pass files every item under its HardcodeExprId and links it to its struct
            // member; the second pass hands each expression its list of items.
            var buff = new Dictionary<int, List<HardcodeExprItem>>();
            foreach (var her in hardcodeItems.Values)
            {
                buff.AddItemById(her, her.HardcodeExprId);
                her.Member = members[her.StructMemberId];
            }
            foreach (var he in hardcodes.Values)
            {
                // An expression with no items has no key in buff, so this lookup throws
                // KeyNotFoundException; every hardcode expression must own at least one item.
                he.Items = buff[he.Id];
                if (he.DescrTranslId.HasValue)
                {
                    he.Description = transl[he.DescrTranslId.Value];
                }
            }
        }
        /// <summary>
        /// формируем пользовательские функции
        /// </summary>
        private void ComposeFuncs()
        {
            var buff = new Dictionary<int, List<FuncArg>>();
            foreach (var fa in funcArgs.Values)
            {
                // An argument without ParentId is the root of its function's argument tree; if a
                // function had several such rows, the last one visited would remain as RootArg.
                if (!fa.ParentId.HasValue) funcs[fa.FuncId].RootArg = fa;
                // Member arguments need StructMemberId and UserFunc arguments need UserFuncId; a
                // null there makes .Value throw InvalidOperationException. Other argument types
                // get no link.
                if (fa.Type == eFuncArgType.Member)
                {
                    fa.Member = members[fa.StructMemberId.Value];
                }
                else if (fa.Type == eFuncArgType.UserFunc)
                {
                    fa.UserFunc = funcs[fa.UserFuncId.Value];
                }
                if (fa.ParentId.HasValue)
                {
                    buff.AddItemById(fa, fa.ParentId.Value);
                }
            }
            // Child lists are attached to their parent argument sorted by Position; a ParentId
            // with no matching argument is skipped by TryGetValue instead of throwing, and
            // arguments without children keep ChildArgs as loaded.
            foreach (var kvp in buff)
            {
                FuncArg a = null;
                if (funcArgs.TryGetValue(kvp.Key, out a))
                {
                    a.ChildArgs =  kvp.Value.OrderBy(o => o.Position).ToArray();
                }
            }

        }
        /// <summary>
        /// формируем редакторы
        /// </summary>
        private void ComposeEditors()
        {
            var buff = new Dictionary<int, List<ComboEditItem>>();
            // Each combo item gets its enum value and is filed under its ComboEdit; a ComboEdit
            // with no items then throws at buff[i.Id].
            foreach (var i in comboItems)
            {
                i.EnumValue = enumVals[i.EnumValId];
                buff.AddItemById(i, i.ComboEditId);
            }
            foreach (var i in comboEdits.Values)
            {
                i.Items = buff[i.Id];
                i.Enum = enums[i.EnumId];
            }

            // Every TimeSpan editor requires a ValUnitsId that exists in units.
            foreach (var e in timespanEdits.Values)
            {
                e.ValUnits = units[e.ValUnitsId];
            }


            // An Editor row can reference any combination of the concrete editors; each non-null
            // id is resolved independently, so several editor kinds may be attached to one Editor.
            foreach (var e in editors.Values)
            {
                if (e.NumericEditId.HasValue)
                {
                    e.NumericEditor = numEdits[e.NumericEditId.Value];
                }
                if (e.TextEditId.HasValue)
                {
                    e.TextEditor = textEdits[e.TextEditId.Value];
                }
                if (e.CheckEditId.HasValue)
                {
                    e.CheckEditor = checkEdits[e.CheckEditId.Value];
                }
                if (e.ComboEditId.HasValue)
                {
                    e.ComboboxEditor = comboEdits[e.ComboEditId.Value];
                }
                if (e.DateTimeEditId.HasValue)
                {
                    e.DateTimeEditor = dateEdits[e.DateTimeEditId.Value];
                }
                if (e.TimeSpanEditId.HasValue)
                {
                    e.TimeSpanEditor = timespanEdits[e.TimeSpanEditId.Value];
                }
                if (e.HardcodeExprId.HasValue)
                {
                    // Refers to the same HardcodeExpr instances whose Items ComposeHardcodeExprs
                    // fills; in LoadMetabase that step has already run.
                    e.HardcodeExpression = hardcodes[e.HardcodeExprId.Value];
                }
            }
            // Numeric editors may take their limits from user functions looked up in funcs;
            // CacheScaleAndPrecision is called after those links are set.
            foreach (var kvp in numEdits)
            {
                var ne = kvp.Value;
                if (ne.MinValFuncId.HasValue)
                {
                    ne.MinValFunc = funcs[ne.MinValFuncId.Value];
                }
                if (ne.MaxValFuncId.HasValue)
                {
                    ne.MaxValFunc = funcs[ne.MaxValFuncId.Value];
                }
                ne.CacheScaleAndPrecision();
            }
        }
        /// <summary>
        /// формируем группы условий
        /// </summary>
        private void ComposeConditions()
        {
            var buffCond = new Dictionary<int, List<Cond>>();
            // Each condition is linked to its struct member, which is required, and to its
            // optional enum value, then filed under its CondGroupId.
            foreach (var c in conds)
            {
                if (c.EnumValId.HasValue)
                {
                    c.EnumValue = enumVals[c.EnumValId.Value];
                }
                c.Member = members[c.StructMemberId];
                buffCond.AddItemById(c, c.CondGroupId);
            }
            foreach (var cg in condGroups.Values)
            {
                // A group with no conditions in buffCond keeps its Conditions as loaded, because
                // TryGetValue skips it.
                cg.SetFWMinMax();
                List<Cond> buff = null;
                if (buffCond.TryGetValue(cg.Id, out buff))
                {
                    cg.Conditions = buff;
                }
            }
            // Sets each parent's Childs in the Position order fixed in LoadTables; for example
            // condGroup_x_Childs[4] = [7, 9] gives group 4 the children 7 then 9. Both parent and
            // child ids must exist in condGroups.
            foreach (var kvp in condGroup_x_Childs)
            {
                int pid = kvp.Key;
                int[] ids = kvp.Value;
                List<CondGroup> childs = new List<CondGroup>(ids.Length);
                foreach (var id in ids)
                {
                    childs.Add(condGroups[id]);
                }
                condGroups[pid].Childs = childs;
            }
        }
        /// <summary>
        /// связываем DAL-объекты
        /// </summary>
        private void ComposeEditorVariants()
        {
            // Both the condition group and the editor are required for every variant;
            // ComposeExpressions later copies these same variant objects into expressions.
            foreach (var e in editVaraints)
            {
                e.ConditionGroup = condGroups[e.CondGroupId];
                e.EditorConfig = editors[e.EditorId];
            }
        }
        /// <summary>
        /// связываем DAL-объекты
        /// </summary>
        private void ComposeExpressions()
        {
            foreach (var exp in exprs.Values)
            {
                // Only two expression types are linked: SingleValue gets its optional condition
                // group and Variative gets its variants; any other ExprTypeId is left unchanged.
                if (exp.ExprTypeId == eExprTypes.SingleValue)
                {
                    if (exp.CondGroupId.HasValue)
                    {
                        exp.ConditionGroup = condGroups[exp.CondGroupId.Value];
                    }
                }
                else if (exp.ExprTypeId == eExprTypes.Variative)
                {
                    // Scans every variant for each Variative expression and sorts the matches by
                    // Position, so positions 3, 1 become [1, 3]; no match yields an empty array.
                    exp.Variants = editVaraints.Where(v => v.ExprId == exp.Id).OrderBy(o => o.Position).ToArray();
                }
            }
        }
        /// <summary>
        /// связываем DAL-объекты
        /// </summary>
        private void ComposeMemberOverrides()
        {
            // Recreated on each call; FinalizingStructMembers reads it, so this step must come
            // before that one.
            memberId_x_Overrides = new Dictionary<int, List<Override>>();
            foreach (var o in overrides)
            {
                if (o.EditorId.HasValue)
                {
                    o.EditorConfig = editors[o.EditorId.Value];
                }
                if (o.VisibleExprId.HasValue)
                {
                    o.VisibleExpr = exprs[o.VisibleExprId.Value];
                }
                if (o.EnableExprId.HasValue)
                {
                    o.EnableExpr = exprs[o.EnableExprId.Value];
                }
                if (o.EditorExprId.HasValue)
                {
                    o.EditorExpr = exprs[o.EditorExprId.Value];
                }
                // Called after the editor and expression links on this override are set.
                o.CalcParentPathLevel();
                memberId_x_Overrides.AddItemById(o, o.MemberId);
            }
        }
        /// <summary>
        /// связываем DAL-объекты
        /// </summary>
        private void FinalizingStructMembers()
        {
            // Recreated here, replacing whatever the field held; FinalizingStructs reads it
            // afterwards.
            structId_x_Members = new Dictionary<int, List<StructMember>>();
            foreach (var memb in members.Values)
            {
                memb.Name = transl[memb.NameTranslId];
                if (memb.NameMMItranslId.HasValue)
                {
                    memb.NameMMI = transl[memb.NameMMItranslId.Value];
                }
                if (memb.DescrTranslId.HasValue)
                {
                    memb.Description = transl[memb.DescrTranslId.Value];
                }

                // A member flagged IsTypeOfEnum must carry EnumTypeId; a null id would make .Value
                // throw.
                if (memb.IsTypeOfEnum) // парсим enum
                {
                    memb.EnumType = enums[memb.EnumTypeId.Value];
                    memb.EnumType.RefCount++;
                }
                if (memb.EditorId.HasValue) // редактор
                {
                    memb.EditorConfig = editors[memb.EditorId.Value];
                }
                // соединяем member с его переопределениями
                if (memberId_x_Overrides.ContainsKey(memb.Id))
                {
                    // Overrides are attached as an array in the order their rows appeared in the
                    // overrides table.
                    memb.SetOverrides(memberId_x_Overrides[memb.Id].ToArray());
                }
                memb.SetFwCondition(memb.sFWs, memb.sFWMin, memb.sFWMax); // должно быть после загрузки 
                if (memb.UnitsId.HasValue)
                {
                    memb.Units = units[memb.UnitsId.Value];
                }
                // Members are grouped under their owning structure in the enumeration order of the
                // members dictionary.
                structId_x_Members.AddItemById(memb, memb.StructId);
            }
        }
        /// <summary>
        /// связываем DAL-объекты
        /// </summary>
        private void FinalizingStructs()
        {
            var bx = new Dictionary<int, eDevSeries>();
            // First pass translates names and attaches member lists, so every structure has a
            // non-null Members list, empty if it has no members, before the passes below run.
            foreach (var str in structs.Values)
            {
                bx.Add(str.Id, str.DevSeriesId);
                if (str.NameTranslId.HasValue)
                {
                    str.Name = transl[str.NameTranslId.Value];
                }
                if (str.DescrTranslId.HasValue)
                {
                    str.Description = transl[str.DescrTranslId.Value];
                }

                // узнаём обо всех записях с данными по нашей структуре
                List<StructMember> buff = null;
                if (structId_x_Members.TryGetValue(str.Id, out buff))
                {
                    // задаём ей коллекцию объектов по членам структуры
                    str.Members = buff;
                }
                else
                {
                    // если у структуры нет членов, задаём ей пустой список
                    str.Members = new List<StructMember>();
                }
            }
            // Links struct-typed members to their structure, then calls SetFwMinMaxCascade on each
            // member; a struct-typed member needs a StructTypeId present in structs.
            foreach (var mem in members.Values)
            {
                if (mem.IsTypeOfStruct)
                {
                    mem.StructType = structs[mem.StructTypeId.Value];
                }

                mem.SetFwMinMaxCascade();
            }
            // Structure-level SetFWMinMax runs only after every member has gone through
            // SetFwMinMaxCascade.
            foreach (var str in structs.Values)
            {
				str.SetFWMinMax();
            }
			
            // помечаем системные перечисления:
            foreach (var t in enums.Values)
                t.Sys = Metabase.IsSysEnumAlias(t.Alias);
        }
        /// <summary>
        /// связываем DAL-объекты
        /// </summary>
        private CmdBlock[] ComposeCmdBlocks()
        {
            // Command descriptors are linked first because the block loop below reads
            // MainCmd.CmdMember.StructId.
            foreach (var cd in cmdDescrs.Values)
            {
                cd.CmdMember = members[cd.CmdMemberId];
                if (cd.SysStateMemberId.HasValue)
                {
                    cd.SysStateMember = members[cd.SysStateMemberId.Value];
                }
            }
            foreach (var cb in cmdBlocks)
            {
                cb.MainCmd = cmdDescrs[cb.MainCmdDescrId];
                if (cb.Cmd1DescrId.HasValue)
                {
                    cb.Cmd1 = cmdDescrs[cb.Cmd1DescrId.Value];
                }
                if (cb.Cmd2DescrId.HasValue)
                {
                    cb.Cmd2 = cmdDescrs[cb.Cmd2DescrId.Value];
                }

                // For example, if the main command's member has StructId 12, the block takes
                // structs[12].DevSeriesId; the owning structure must exist.
                cb.DevSeries = structs[cb.MainCmd.CmdMember.StructId].DevSeriesId;
            }

            // Returns the loaded array itself; LoadMetabase copies it into a new List.
            return cmdBlocks;
        }

        private List<SoftPackDto> ComposeSoftPacks()
        {
            // Converts each SoftPack row into a SoftPackDto built around its main Soft, copying
            // the pack's own fields and resolving item ids to Soft objects.
            var res = new List<SoftPackDto>();
            Dictionary<int, List<SoftPackItem>> buff = new Dictionary<int, List<SoftPackItem>>();
            foreach (var o in softPackItems)
            {
                buff.AddItemById(o, o.SoftPackId);
            }
            foreach (var spk in softPacks)
            {
                var it = new SoftPackDto(softs[spk.MainSoftId]);
                it.Id = spk.Id;
                it.MainSoftId = spk.MainSoftId;
                it.FormatVersionStr = spk.FormatVersionStr;
                it.CMType = spk.CMType;
                it.HWVersion = spk.HWVersion;
                it.Tags = spk.Tags;
                it.Items = new List<Soft>();
                // A pack with no items keeps an empty Items list; item Softs are added in the
                // order their rows appear in softPackItems, and each ItemId must exist in softs.
                if (buff.ContainsKey(spk.Id))
                {
                    foreach (var spki in buff[spk.Id])
                    {
                        it.Items.Add(softs[spki.ItemId]);
                    }
                }
                res.Add(it);
            }
            return res;
        }

        private List<Soft> ComposeSoft()
        {
            var res = softs.Values.ToList();
            foreach (var so in res)
            {
                // Only MPM software gets ObjVers, scanned from all ObjVer rows by SoftId; other
                // types are left as loaded.
                if (so.TypeId == eSoftTypes.MPM)
                {
                    so.ObjVers = objVerItems.Where(o => o.SoftId == so.Id).ToArray();
                }
            }
            return res;
        }

        private Units[] ComposeUnits()
        {
            foreach (var u in units.Values)
            {
                // Every unit needs a NameTranslId present in transl; the description is optional.
                u.Name = transl[u.NameTranslId];
                if (u.DescrTranslId.HasValue) u.Description = transl[u.DescrTranslId.Value];
            }
            return units.Values.ToArray();
        }

        #region Generic querying

        /// <summary>
        /// Reads a whole table as an array and passes its highest Id to the matching IDGenerator
        /// slot, or 0 for an empty table; for example ids 3, 7, 5 give SetValue(7).
        /// </summary>
        private static T[] QueryTable<T>(IMetaStorage storage, IDGenerator.ID id)
            where T: class, IIdObj, IBinarySerializable, new()
        {
            var result = storage.QueryTable<T>();
            int maxId = 0;

            if (result.Length > 0)
            {
                maxId = result.Max(o => o.Id);
            }
            id.SetValue(maxId);

            return result;
        }

        /// <summary>
        /// Same as QueryTable, but QueryTable2 returns the rows keyed by id, so the maximum key is
        /// used instead of the maximum Id property.
        /// </summary>
        private static IDictionary<int, T> QueryTableAsDict<T>(IMetaStorage storage, IDGenerator.ID id)
                where T : class, IIdObj, IBinarySerializable, new()
        {
            var result = storage.QueryTable2<T>();
            int maxId = 0;

            if (result.Count > 0)
            {
                maxId = result.Keys.Max();
            }
            id.SetValue(maxId);

            return result;

        }

        #endregion

        /// <summary>
        /// Creates a fresh loader, gives it a new IDGenerator and fills every table field; nothing
        /// is linked here, so objects still hold only ids when this returns.
        /// </summary>
        private static MetaStorageLoader LoadTables(IMetaStorage storage)
        {
            var loader = new MetaStorageLoader();
            loader.IDGen = new IDGenerator();

            // 1 - props
            loader.props = QueryTable<Prop>(storage, loader.IDGen.Prop);

            // 2 - translations
            loader.transl = QueryTableAsDict<Translation>(storage, loader.IDGen.Translation);

            // 3 - FWVers
            loader.fwVers = QueryTableAsDict<FWver>(storage, loader.IDGen.FWver);

            // 10 - units
            loader.units = QueryTableAsDict<Units>(storage, loader.IDGen.Units);

            // 4, 5 - structure
            loader.structs = QueryTableAsDict<StructType>(storage, loader.IDGen.StructType);
            loader.members = QueryTableAsDict<StructMember>(storage, loader.IDGen.StructMember);

            // 6, 7  - enum
            loader.enumVals = QueryTableAsDict<EnumVal>(storage, loader.IDGen.EnumVal);
            loader.enums = QueryTableAsDict<EnumType>(storage, loader.IDGen.EnumType);

            // 9 - editors
            loader.editors = QueryTableAsDict<Editor>(storage, loader.IDGen.Editor);
            // Tables referenced by id elsewhere are loaded as dictionaries; tables that are only
            // iterated or grouped, such as conds and overrides, are loaded as arrays.
            loader.comboEdits = QueryTableAsDict<ComboEdit>(storage, loader.IDGen.ComboEdit);
            loader.comboItems = QueryTable<ComboEditItem>(storage, loader.IDGen.ComboEditItem);
            loader.numEdits = QueryTableAsDict<NumericEdit>(storage, loader.IDGen.NumericEdit);
            loader.textEdits = QueryTableAsDict<TextEdit>(storage, loader.IDGen.TextEdit);
            loader.checkEdits = QueryTableAsDict<CheckEdit>(storage, loader.IDGen.CheckEdit);
            loader.dateEdits = QueryTableAsDict<DateTimeEdit>(storage, loader.IDGen.DateTimeEdit);
            loader.timespanEdits = QueryTableAsDict<TimeSpanEdit>(storage, loader.IDGen.TimeSpanEdit);

            // 11
            loader.conds = QueryTable<Cond>(storage, loader.IDGen.Cond);
            loader.condGroups = QueryTableAsDict<CondGroup>(storage, loader.IDGen.CondGroup);

            // 13
            loader.editVaraints = QueryTable<EditorVariant>(storage, loader.IDGen.EditorVariant);

            // 14
            loader.exprs = QueryTableAsDict<Expr>(storage, loader.IDGen.Expr);

            // 15
            loader.overrides = QueryTable<Override>(storage, loader.IDGen.Override);

            // 16
            loader.cmdDescrs = QueryTableAsDict<CmdDescr>(storage, loader.IDGen.CmdDescr);
            loader.cmdBlocks = QueryTable<CmdBlock>(storage, loader.IDGen.CmdBlock);

            // 17
            loader.softs = QueryTableAsDict<Soft>(storage, loader.IDGen.Soft);
            loader.softPacks = QueryTable<SoftPack>(storage, loader.IDGen.SoftPack);
            loader.softPackItems = QueryTable<SoftPackItem>(storage, loader.IDGen.SoftPackItem);
            loader.objVerItems = QueryTable<ObjVer>(storage, loader.IDGen.ObjVer);
            
            // 18
            loader.hardcodes = QueryTableAsDict<HardcodeExpr>(storage, loader.IDGen.HardcodeExpr);
            loader.hardcodeItems = QueryTableAsDict<HardcodeExprItem>(storage, loader.IDGen.HardcodeExprItem);

            // 19
            loader.funcs = QueryTableAsDict<Func>(storage, loader.IDGen.Func);
            loader.funcArgs = QueryTableAsDict<FuncArg>(storage, loader.IDGen.FuncArg);

            // 20
            loader.messages = QueryTableAsDict<Msg>(storage, loader.IDGen.Msg);

            // 21
            loader.msgLists = QueryTableAsDict<MsgList>(storage, loader.IDGen.MsgList);

            // 22
            var condGroupChilds = QueryTable<CondGroupChild>(storage, loader.IDGen.CondGroupChild);
            // CondGroupChild rows are not kept: they are grouped by ParentId and each group's
            // ChildIds ordered by Position, so rows (parent 4, child 9, position 2) and (4, 7, 1)
            // give 4 → [7, 9].
            loader.condGroup_x_Childs = new Dictionary<int, int[]>();
            foreach (var group in condGroupChilds.GroupBy(o => o.ParentId))
            {
                loader.condGroup_x_Childs.Add(group.Key, group.OrderBy(o => o.Position).Select(o => o.ChildId).ToArray());
            }


            return loader;
        }
        /// <summary>
        /// Reads all tables as LoadMetabase does but links only props, units, enums, messages,
        /// hardcode expressions, struct members and structures, and fills only those parts of the
        /// Metabase; functions, editors, conditions, expressions, overrides, command blocks and
        /// software are not composed.
        /// </summary>
        public static Metabase LoadTranslationOny(IMetaStorage storage,
                                                        eLangs lang,
                                                        BackgroundWorker worker,
                                                        ProgressChangedEventHandler progressCallback)
        {
            Metabase mb = new Metabase();

            MetaStorageLoader loader = null;

            using (StopwatchRegion.New(T1.Load_tables.Get(lang)))
            {
                ReportProgress(1, T1.Load_tables.Get(lang), worker, progressCallback);
                loader = LoadTables(storage);
            }

            mb.IDGen = loader.IDGen.Clone();
            mb.Props = loader.ComposeProps();
            mb.Units = loader.ComposeUnits();
            mb.Translations = loader.transl.Values.ToList();

            using (StopwatchRegion.New(T1.Load_enums.Get(lang)))
            {
                ReportProgress(10, T1.Load_enums.Get(lang), worker, progressCallback);
                loader.ComposeEnumVals();
            }
            using (StopwatchRegion.New(T1.Load_enum_values.Get(lang)))
            {
                ReportProgress(15, T1.Load_enum_values.Get(lang), worker, progressCallback);
                mb.Enums = loader.ComposeEnums();
            }
            using (StopwatchRegion.New(T1.Load_messages.Get(lang)))
            {
                ReportProgress(19, T1.Load_messages.Get(lang), worker, progressCallback);
                loader.ComposeMsgs();
                mb.MsgLists = loader.ComposeMsgLists();
            }

            using (StopwatchRegion.New(T1.Load_editor_configuration.Get(lang)))
            {
                ReportProgress(22, T1.Load_editor_configuration.Get(lang), worker, progressCallback);
                // ComposeHardcodeExprs needs only members and translations, both already loaded by
                // LoadTables.
                loader.ComposeHardcodeExprs();
            }
            // словарь членов структур наполняется на следующем этапе:
            loader.structId_x_Members = new Dictionary<int, List<StructMember>>();

            // блок "связи" объектов:
            using (StopwatchRegion.New(T1.Finilizing_struct_members.Get(lang)))
            {
                ReportProgress(42, T1.Finilizing_struct_members.Get(lang), worker, progressCallback);
                // Inline counterpart of FinalizingStructMembers without editors, overrides, FW
                // conditions or RefCount increments; it still fills structId_x_Members, which
                // FinalizingStructs requires.
                foreach (var memb in loader.members.Values)
                {
                    memb.Name = loader.transl[memb.NameTranslId];
                    if (memb.NameMMItranslId.HasValue)
                    {
                        memb.NameMMI = loader.transl[memb.NameMMItranslId.Value];
                    }
                    if (memb.DescrTranslId.HasValue)
                    {
                        memb.Description = loader.transl[memb.DescrTranslId.Value];
                    }

                    if (memb.IsTypeOfEnum) // парсим enum
                    {
                        memb.EnumType = loader.enums[memb.EnumTypeId.Value];
                    }
                    if (memb.UnitsId.HasValue)
                    {
                        memb.Units = loader.units[memb.UnitsId.Value];
                    }
                    loader.structId_x_Members.AddItemById(memb, memb.StructId);
                }
            }
            using (StopwatchRegion.New(T1.Finilizing_structs.Get(lang)))
            {
                ReportProgress(48, T1.Finilizing_structs.Get(lang), worker, progressCallback);
                loader.FinalizingStructs();
            }
            mb.HardcodeExprs = loader.hardcodes.Values.ToList();
            // Reassigns Units from the same dictionary ComposeUnits already read, so the array
            // holds the same unit objects.
            mb.Units = loader.units.Values.ToArray();

            mb.Structs = loader.structs.Values.ToList();

            return mb;
        }

        /// <summary>
        /// Full load that links every table in a fixed stage order. ComposeMemberOverrides must
        /// come before FinalizingStructMembers, which reads the override index it builds, and
        /// FinalizingStructMembers before FinalizingStructs, which reads members grouped by
        /// structure.
        /// </summary>
        public static Metabase LoadMetabase(IMetaStorage storage,
                                                eLangs lang,
                                                BackgroundWorker worker,
                                                ProgressChangedEventHandler progressCallback)
        {
            Metabase mb = new Metabase();

            MetaStorageLoader loader = null;

            using (StopwatchRegion.New(T1.Load_tables.Get(lang)))
            {
                ReportProgress(1, T1.Load_tables.Get(lang), worker, progressCallback);
                loader = LoadTables(storage);
            }

            mb.IDGen = loader.IDGen.Clone();
            mb.Props = loader.ComposeProps();
            mb.Units = loader.ComposeUnits();
            mb.Translations = loader.transl.Values.ToList();

            using (StopwatchRegion.New(T1.FW_versions.Get(lang)))
            {
                ReportProgress(5, T1.FW_versions.Get(lang), worker, progressCallback);
                // FW versions need no linking and are only copied out of their dictionary.
                mb.FWVersions = loader.fwVers.Values.ToArray();
            }
            using (StopwatchRegion.New(T1.Load_enums.Get(lang)))
            {
                ReportProgress(10, T1.Load_enums.Get(lang), worker, progressCallback);
                loader.ComposeEnumVals();
            }
            using (StopwatchRegion.New(T1.Load_enum_values.Get(lang)))
            {
                ReportProgress(15, T1.Load_enum_values.Get(lang), worker, progressCallback);
                mb.Enums = loader.ComposeEnums();
            }
            using (StopwatchRegion.New(T1.Load_messages.Get(lang)))
            {
                ReportProgress(19, T1.Load_messages.Get(lang), worker, progressCallback);
                loader.ComposeMsgs();
                mb.MsgLists = loader.ComposeMsgLists();
            }

            using (StopwatchRegion.New(T1.Load_editor_configuration.Get(lang)))
            {
                // Progress values only increase in this method, from 1 to 50; the percent never
                // reaches 100 here.
                ReportProgress(20, T1.Load_editor_configuration.Get(lang), worker, progressCallback);
                loader.ComposeHardcodeExprs();
                // ComposeFuncs runs before ComposeEditors, whose numeric editors take MinValFunc
                // and MaxValFunc from the same funcs dictionary.
                loader.ComposeFuncs();
                loader.ComposeEditors();
            }
            using (StopwatchRegion.New(T1.Load_conditions.Get(lang)))
            {
                ReportProgress(25, T1.Load_conditions.Get(lang), worker, progressCallback);
                // Conditions are linked to members and enum values here; ComposeEditorVariants
                // next points variants at these same condition groups.
                loader.ComposeConditions();
            }
            using (StopwatchRegion.New(T1.Load_editor_variants.Get(lang)))
            {
                ReportProgress(30, T1.Load_editor_variants.Get(lang), worker, progressCallback);
                loader.ComposeEditorVariants();
            }
            using (StopwatchRegion.New(T1.Load_expressions.Get(lang)))
            {
                ReportProgress(35, T1.Load_expressions.Get(lang), worker, progressCallback);
                loader.ComposeExpressions();
            }
            // override после expression, т.к. используется редактор (оно тоже в Expression-вознесено)
            using (StopwatchRegion.New(T1.Load_overrides.Get(lang)))
            {
                ReportProgress(38, T1.Load_overrides.Get(lang), worker, progressCallback);
                loader.ComposeMemberOverrides();
            }
            using (StopwatchRegion.New(T1.Finilizing_struct_members.Get(lang)))
            {
                ReportProgress(42, T1.Finilizing_struct_members.Get(lang), worker, progressCallback);
                loader.FinalizingStructMembers();
            }
            using (StopwatchRegion.New(T1.Finilizing_structs.Get(lang)))
            {
                ReportProgress(48, T1.Finilizing_structs.Get(lang), worker, progressCallback);
                loader.FinalizingStructs();
            }
            using (StopwatchRegion.New(T1.Load_CmdBlocks.Get(lang)))
            {
                ReportProgress(49, T1.Load_CmdBlocks.Get(lang), worker, progressCallback);
                // The loaded command block array is copied into a new List for the metabase.
                mb.CmdBlocks = new List<CmdBlock>(loader.ComposeCmdBlocks());
            }
            using (StopwatchRegion.New(T1.Load_softwares.Get(lang)))
            {
                ReportProgress(50, T1.Load_softwares.Get(lang), worker, progressCallback);
                // ComposeSoftPacks reads softs by id and does not depend on ComposeSoft, which
                // only fills ObjVers on MPM entries.
                mb.SoftPacks = loader.ComposeSoftPacks();
                mb.Softwares = loader.ComposeSoft();
            }

            // The dictionaries' values are exported as lists; the exported objects are the linked
            // instances built above.
            mb.CondGroups = loader.condGroups.Values.ToList();
            mb.HardcodeExprs = loader.hardcodes.Values.ToList();
            mb.Funcs = loader.funcs.Values.ToList();
            mb.Structs = loader.structs.Values.ToList();

            return mb;
        }
    }
}
