/*
 * Protection-record blocks for the CM18 device series, built from the metabase's ProtSample and
 * ProtSvod structures. Load merges the Common- and Side-suffixed variants of a structure into one
 * block per stripped alias. It marks whether that alias appears in the sample structure, the svod
 * structure or both, and orders the blocks by the TProtRecBlockKind enum. Child blocks inherit
 * those flags and extend a dotted SubPath from their parent. CalcTotalCounts buckets the given
 * cells by group number and by side number, keeps the per-key counts and reports whether either
 * set changed.
 */
using System;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices.Prot
{
    internal sealed class vProtBlock_CM18 : vBlock, IProtBlock
    {
        public vProtBlock_CM18(int id, StructMember member, eLangs lang, vProtBlock_CM18 parent = null)
            : base(
            id,
            member,
            lang,
            parent,
            -1,
            -1
            )
        {
            // Alias drops a trailing Common and then a trailing Side, so XCommon and XSide both
            // become X and their variants meet under one alias.
            Alias = Helper.RemoveSuffix(Helper.RemoveSuffix(member.Alias, "Common"), "Side");
            SubPath = member.Alias;
            // A child's SubPath extends its parent's: parent A with member B gives A.B. The child
            // inherits the parent's group and side flags and the same CommonPartAliases list
            // instance.
            if (parent != null)
            {
                SubPath = Helper.Fill("{0}.{1}", parent.SubPath, Member.Alias);
                this.InGroup = parent.InGroup;
                this.InSide = parent.InSide;
                CommonPartAliases = parent.CommonPartAliases;
            }
            // Both count maps start empty, so the first CalcTotalCounts that produces any counts
            // reports a change.
            GroupNo_x_Counts = new System.Collections.Generic.Dictionary<int, BlockCounts>();
            this.SideNo_x_Counts = new System.Collections.Generic.Dictionary<int, BlockCounts>();
        }

        /// <summary>
        /// The four listed structure types never report hidden sub-blocks. Any other type reports
        /// them when its structure has at least one member that is itself a structure.
        /// </summary>
        protected override bool CalcContainsHiddenSubblocks()
        {
            if (Helper.In(StructTypeAlias, "ProtEF", "ProtOC", "ProtDIS", "ProtNSOC"))
                return false;
            return Member.StructType != null && Member.StructType.Members != null && Member.StructType.Members.Exists(o => o.StructType != null);
        }

        public bool InGroup { get; private set; }
        public bool InSide { get; private set; }
        public bool IsSplitted { get { return InGroup && InSide; } }
        public System.Collections.Generic.List<string> CommonPartAliases { get; private set; }
        public string SubPath { get; private set; }
        public System.Collections.Generic.Dictionary<int, BlockCounts> GroupNo_x_Counts { get; private set; }
        public System.Collections.Generic.Dictionary<int, BlockCounts> SideNo_x_Counts { get; private set; }
        /// <summary>
        /// Returns true when either map was replaced. With null cells nothing is recomputed and the
        /// result is false.
        /// </summary>
        public override bool CalcTotalCounts(System.Collections.Generic.List<vCell> cells)
        {
            bool ret = false;
            if (cells != null)
            {
                // Группа
                var cellsByGroup = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<vCell>>();
                // Cells that are not IProtCell are skipped, and the rest are bucketed by GroupNo
                // before counting.
                foreach (var cell in cells)
                    if (cell is IProtCell)
                        Helper.AddItemById(cellsByGroup, cell, ((IProtCell)cell).GroupNo);
                var groupNo_x_Counts = new System.Collections.Generic.Dictionary<int, BlockCounts>();
                BlockCounts.CalcCounts(this, cellsByGroup, groupNo_x_Counts);
                // SequenceEqual compares the key/count pairs in enumeration order, and the stored
                // map is replaced only when they differ.
                if (!groupNo_x_Counts.SequenceEqual(this.GroupNo_x_Counts))
                {
                    this.GroupNo_x_Counts = groupNo_x_Counts;
                    ret = true;
                }
                // Сторона
                cellsByGroup = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<vCell>>();
                // The same bucketing is repeated by SideNo, using a fresh dictionary in the reused
                // variable.
                foreach (var cell in cells)
                {
                    if (cell is IProtCell)
                        Helper.AddItemById(cellsByGroup, cell, ((IProtCell)cell).SideNo);
                }
                var sideNo_x_Counts = new System.Collections.Generic.Dictionary<int, BlockCounts>();
                BlockCounts.CalcCounts(this, cellsByGroup, sideNo_x_Counts);
                if (!sideNo_x_Counts.SequenceEqual(this.SideNo_x_Counts))
                {
                    this.SideNo_x_Counts = sideNo_x_Counts;
                    ret = true;
                }
            }
            return ret;
        }

        /// <param name="meta">Метабаза</param>
        public static System.Collections.Generic.List<vProtBlock_CM18> Load(Metabase meta, eLangs lang)
        {
            // Builds the blocks in three passes. The first collects unique members from the two
            // structures, the second turns the structured ones into root blocks, and the third
            // orders those blocks by the metabase enum.
            var sampleCommon = meta.GetSysStruct(eSysStructs.ProtSample, eDevSeries.CM18, true);
            var svodCommon = meta.GetSysStruct(eSysStructs.ProtSvod, eDevSeries.CM18, true);
            var blockDefs = new System.Collections.Generic.List<StructType>();
            blockDefs.Add(sampleCommon);
            blockDefs.Add(svodCommon);
            // Вычленяем раздельные по группам и сторонам блоки из общих
            var membres = new System.Collections.Generic.Dictionary<string, StructMember>();
            foreach (var defBlock in blockDefs)
            {
                // Members are taken in Position order, with a null Position counting as 0. Because
                // sampleCommon is processed first, its member wins when both structures yield the
                // same alias.
                foreach (var member in defBlock.Members.OrderBy(o => o.Position ?? 0))
                {
                    if (member.StructType != null)
                    {
                        // Members typed as the ProtSvod structure itself are skipped, so it never
                        // becomes a block.
                        if (member.StructType.Alias == Metabase.GetAlias(eSysStructs.ProtSvod))
                            continue; // Здесь только общие блоки
                        // A Common or Side variant is replaced by the sampleCommon member typed
                        // with the stripped alias. If none exists, a new member with Id -1 is
                        // built from the variant and pointed at the stripped-alias structure. That
                        // structure must be in meta.Structs, because First throws when nothing
                        // matches.
                        if (member.StructType.Alias.EndsWith("Common") || member.StructType.Alias.EndsWith("Side"))
                        {
                            var alias = Helper.RemoveSuffix(Helper.RemoveSuffix(member.StructType.Alias, "Common"), "Side");
                            var item = sampleCommon.Members.FirstOrDefault(o => o.StructType != null && o.StructType.Alias == alias);
                            if (item == null)
                            {
                                item = new StructMember()
                                {
                                    Id = -1,
                                    StructId = -1,
                                    AtomTypeId = member.AtomTypeId,
                                    BuildTypeId = member.BuildTypeId,
                                    Hidden = member.Hidden,
                                    Readonly = member.Readonly,
                                    Alias = Helper.RemoveSuffix(Helper.RemoveSuffix(member.Alias, "Common"), "Side"),
                                    StructType = meta.Structs.First(o => o.Alias == alias),
                                    StructTypeId = member.StructType.Id,
                                    Name = member.Name,
                                    NameTranslId = member.NameTranslId,
                                    Description = member.Description,
                                    DescrTranslId = member.DescrTranslId,
                                    Position = member.Position
                                };
                                item.CopyFwCondition(member);
                            }
                            // Один член структуры из общей и других раздельных структур - это та же самая структура...
                            if (membres.ContainsKey(item.Alias))
                                continue;
                            membres.Add(item.Alias, item);
                            continue;
                        }
                    }
                    // Other members, including those without a structure, are kept once under
                    // their own alias. Only the structured ones become blocks below.
                    if (!membres.ContainsKey(member.Alias))
                        membres.Add(member.Alias, member);
                }
            }
            // Создаем блоки
            var allBlocks = new System.Collections.Generic.List<vProtBlock_CM18>();
            var id = 1;
            foreach (var member in membres)
            {
                var item = member.Value;
                if (item.StructType != null)
                {
                    // Ids start at 1 and advance only when a block is created, so members without
                    // a structure leave no gaps.
                    var block = new vProtBlock_CM18(id++, item, lang, null);
                    // InGroup is set when a sampleCommon member alias, minus Common, equals the
                    // block alias, and InSide likewise for svodCommon and Side. When both are set,
                    // the block is splitted.
                    if (sampleCommon.Members.Exists(o => Helper.RemoveSuffix(o.Alias, "Common") == block.Alias))
                        block.InGroup = true;
                    if (svodCommon.Members.Exists(o => Helper.RemoveSuffix(o.Alias, "Side") == block.Alias))
                        block.InSide = true;
                    if (block.IsSplitted)
                    {
                        // For a splitted block, CommonPartAliases lists the member aliases of the
                        // first matching sampleCommon member's structure. If that member has no
                        // structure, the list stays null.
                        var commonMember = sampleCommon.Members.FirstOrDefault(o => Helper.RemoveSuffix(o.Alias, "Common") == block.Alias);
                        if (commonMember != null && commonMember.StructType != null)
                            block.CommonPartAliases = commonMember.StructType.Members.Select(o => o.Alias).ToList();
                    }
                    allBlocks.Add(block);
                }
            }
            // Теперь фильтруем все блоки по перечислению из метабазы.
            // Возможно задавать переменную кол-во блоков.
            // Кроме того, порядок блоков в настройке (перечислении TProtRecBlockKind) - это порядок истории.
            var ret = new System.Collections.Generic.List<vProtBlock_CM18>();
            // Blocks named in the enum come first, in the enum's value order. Any block the enum
            // does not name is appended afterwards in creation order.
            foreach (var enumVal in meta.GetSysEnum(null, eSysEnums.TProtRecBlockKind).Values)
            {
                var item = allBlocks.FirstOrDefault(o => o.Alias == enumVal.Alias);
                if (item != null)
                  ret.Add(item);
            }
            var rest = allBlocks.Where(o => !ret.Contains(o)).ToArray();
            if (rest.Length > 0)
                ret.AddRange(rest);
            return ret;
        }

        /// <summary>
        /// Shows the name with a tag for splitted, group-only or side-only blocks and prefixes the
        /// parent name: parent P and a splitted N give P-&gt;N Splitted.
        /// </summary>
        public override string ToString()
        {
            string ret = Name;
            if (IsSplitted)
                ret += " Splitted";
            else if (InGroup && !InSide)
                ret += " Common)";
            else if (!InGroup && InSide)
                ret += " Side";
            if (Parent != null)
                ret = Parent.Name + "->" + ret;
            return ret;
        }
    }
}
