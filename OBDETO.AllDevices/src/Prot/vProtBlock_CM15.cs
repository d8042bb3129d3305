/*
 * Builds the ordered list of CM15 protection blocks from the common and side ring-settings system
 * structs plus the TCC library view, and keeps per-group and per-side cell counts for each block.
 * Load first collects members under their alias with any Common or Side suffix removed, so both
 * halves of a split struct become one entry. It then turns each struct-typed entry into a block
 * flagged by the ring struct or structs that hold it, adds the TCC library block, and orders the
 * blocks by the CM15RingBlocks system enum. CalcTotalCounts regroups a block's cells by group
 * number and by side number and replaces the stored dictionaries only when their contents differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices.Prot
{
    internal sealed class vProtBlock_CM15 : vBlock, IProtBlock
    {
        #region Properties

        public bool InRingCommon { get; private set; }
        public bool InRingSide { get; private set; }

        /// <summary>
        /// True only for a block that appears in both the common and the side ring struct.
        /// </summary>
        public bool IsSplitted { get { return InRingCommon && InRingSide; } }

        /// <summary>
        /// Member aliases of the block's Common struct. Load fills this only for split blocks, and
        /// child blocks share the parent's list. In every other case it stays null.
        /// </summary>
        public List<string> CommonPartAliases { get; private set; }

        /// <summary>
        /// Dotted path of unstripped member aliases from the root down; a child Y under root X gets
        /// "X.Y".
        /// </summary>
        public string SubPath { get; private set; }

        #endregion

        #region Constructors

        public vProtBlock_CM15(int id, StructMember member, eLangs lang, vProtBlock_CM15 parent = null)
            : base(id, member, lang, parent, -1, -1)
        {
            // Helper.RemoveSuffix is applied twice, for Common and then for Side, so both variants
            // of a split block share one Alias. SubPath keeps the unstripped member alias.
            Alias = Helper.RemoveSuffix(Helper.RemoveSuffix(member.Alias, "Common"), "Side");
            SubPath = member.Alias;

            // Children copy the parent's ring flags and reuse its CommonPartAliases list rather
            // than looking them up again.
            if (parent != null)
            {
                SubPath = Helper.Fill("{0}.{1}", parent.SubPath, Member.Alias);
                InRingCommon = parent.InRingCommon;
                InRingSide = parent.InRingSide;
                CommonPartAliases = parent.CommonPartAliases;
            }

            GroupNo_x_Counts = new Dictionary<int, BlockCounts>();
            SideNo_x_Counts = new Dictionary<int, BlockCounts>();
        }
        #endregion

        #region Loading

        public static List<vProtBlock_CM15> Load(Metabase meta, eLangs lang)
        {
            #region RingSettings, RingSettingsSide

            StructType ringSettings = meta.GetSysStruct(
                eSysStructs.RingSettings, eDevSeries.CM15, true);
            StructType ringSettingsSide = meta.GetSysStruct(
                eSysStructs.RingSettingsSide, eDevSeries.CM15, true);

            #endregion

            #region All Structs

            List<StructType> structs = new List<StructType>();
            structs.Add(ringSettings);
            structs.Add(ringSettingsSide);

            Dictionary<string, StructMember> aliasToMember =
                new Dictionary<string, StructMember>();

            foreach (StructType st in structs)
            {
                // Members are visited by Position, with a null Position counted as 0. Because only
                // the first member seen for each alias is kept, this order decides which Common or
                // Side variant supplies the entry.
                foreach (StructMember member in st.Members.OrderBy(
                    o => o.Position != null ? (int)o.Position : 0))
                {
                    if (member.StructType != null)
                    {
                        // A member typed as the side ring-settings struct itself is skipped
                        // entirely rather than listed as a block.
                        if (member.StructType.Alias ==
                            Metabase.GetAlias(eSysStructs.RingSettingsSide)) continue;

                        if (member.StructType.Alias.EndsWith("Common") ||
                            member.StructType.Alias.EndsWith("Side"))
                        {
                            #region Get Common struct

                            string alias = Helper.RemoveSuffix(
                                Helper.RemoveSuffix(member.StructType.Alias, "Common"), "Side");

                            // A Common or Side member is replaced by the common-struct member
                            // whose type is the unsuffixed struct. If there is none, one is built
                            // from this member with Id -1 and the stripped alias.
                            StructMember spl = ringSettings.Members.FirstOrDefault(
                                o => o.StructType != null && o.StructType.Alias == alias);

                            if (spl == null)
                            {
                                spl = new StructMember();
                                spl.Id = -1;
                                spl.StructId = -1;
                                spl.AtomTypeId = member.AtomTypeId;
                                spl.BuildTypeId = member.BuildTypeId;
                                spl.Hidden = member.Hidden;
                                spl.Readonly = member.Readonly;
                                spl.Alias =
                                    Helper.RemoveSuffix(Helper.RemoveSuffix(member.Alias, "Common"), "Side");
                                // First throws InvalidOperationException when no struct in the
                                // metabase has the unsuffixed alias.
                                spl.StructType = meta.Structs.First(o => o.Alias == alias);
                                spl.StructTypeId = member.StructType.Id;
                                spl.Name = member.Name;
                                spl.NameTranslId = member.NameTranslId;
                                spl.Description = member.Description;
                                spl.DescrTranslId = member.DescrTranslId;
                                spl.Position = member.Position;
                                spl.CopyFwCondition(member);
                            }

                            #endregion

                            // The second half of a split pair finds its alias already present and
                            // is dropped here.
                            if (aliasToMember.ContainsKey(spl.Alias)) continue;

                            aliasToMember.Add(spl.Alias, spl);
                            continue;
                        }
                    }

                    // Members that have no struct type, or whose type carries no suffix, are kept
                    // under their own alias; the first one seen for an alias wins.
                    if (!aliasToMember.ContainsKey(member.Alias))
                        aliasToMember.Add(member.Alias, member);
                }
            }

            #endregion

            #region All vProtBlock_CM15

            List<vProtBlock_CM15> all = new List<vProtBlock_CM15>();
            int blockId = 1;

            foreach (KeyValuePair<string, StructMember> kv in aliasToMember)
            {
                StructMember member = kv.Value;
                // Only struct-typed entries become blocks, so plain members gathered above are
                // left out at this point.
                if (member.StructType != null)
                {
                    vProtBlock_CM15 block = new vProtBlock_CM15(blockId++, member, lang);
                    // Each flag is a match on the stripped member alias, so an unsuffixed member
                    // with the block's alias also sets it.
                    if (ringSettings.Members.Exists(
                        o => Helper.RemoveSuffix(o.Alias, "Common") == block.Alias))
                        block.InRingCommon = true;

                    if (ringSettingsSide.Members.Exists(
                        o => Helper.RemoveSuffix(o.Alias, "Side") == block.Alias))
                        block.InRingSide = true;

                    if (block.IsSplitted)
                    {
                        StructMember cmn = ringSettings.Members.FirstOrDefault(
                            o => Helper.RemoveSuffix(o.Alias, "Common") == block.Alias);
                        if (cmn != null && cmn.StructType != null)
                        {
                            block.CommonPartAliases =
                                cmn.StructType.Members.Select(
                                    o => o.Alias).ToList();
                        }
                    }
                    all.Add(block);
                }
            }

            #endregion

            #region TCC Library

            StructType tccView = meta.GetSysStruct(
                eSysStructs.TCCLibsView, eDevSeries.CM15, true);

            // The TCC library block is marked common only, so it never counts as split.
            StructMember tccMember = tccView.Members.FirstOrDefault(o => o.IsTCCLibs);
            if (tccMember != null)
            {
                vProtBlock_CM15 block = new vProtBlock_CM15(blockId++, tccMember, lang);
                block.InRingCommon = true;
                all.Add(block);
            }

            #endregion

            List<vProtBlock_CM15> result = new List<vProtBlock_CM15>();

            #region Ordering

            // Blocks whose alias matches an enum value come first, in enum order. When two blocks
            // share an alias, FirstOrDefault takes only the first one here.
            foreach (EnumVal ev in meta.GetSysEnum(null, eSysEnums.CM15RingBlocks).Values)
            {
                vProtBlock_CM15 found = all.FirstOrDefault(o => o.Alias == ev.Alias);
                if (found != null)
                    result.Add(found);
            }

            // Blocks not yet placed, including unmatched and duplicate-alias ones, are appended in
            // their build order.
            vProtBlock_CM15[] others = all.Where(o => !result.Contains(o)).ToArray();
            if (others.Length > 0) result.AddRange(others);

            #endregion

            return result;
        }

        public override bool CalcTotalCounts(List<vCell> cells)
        {
            bool result = false;

            // A null list returns false and leaves both count dictionaries as they were. Cells
            // that do not implement IProtCell are ignored.
            if (cells != null)
            {
                Dictionary<int, List<vCell>> byGroup =
                    new Dictionary<int, List<vCell>>();
                foreach (vCell cell in cells)
                {
                    IProtCell pcell = cell as IProtCell;
                    if (pcell != null)
                        Helper.AddItemById(byGroup, cell, pcell.GroupNo);
                }

                IProtCell c;

                #region ByGroup

                {
                    Dictionary<int, BlockCounts> nos_x_counts =
                        new Dictionary<int, BlockCounts>();

                    BlockCounts.CalcCounts(this, byGroup, nos_x_counts);
                    // SequenceEqual compares the key/value pairs in enumeration order, so the same
                    // content enumerated in another order still counts as a change and replaces
                    // the dictionary.
                    if (!nos_x_counts.SequenceEqual(GroupNo_x_Counts))
                    {
                        GroupNo_x_Counts = nos_x_counts;
                        result = true;
                    }

                    #endregion

                    #region BySide

                    // The same cells are grouped again, keyed this time by SideNo (1 or 2 for edit
                    // cells). The result is true if either the group counts or the side counts
                    // changed.
                    byGroup = new Dictionary<int, List<vCell>>();
                    foreach (vCell cell in cells)
                    {
                        c = cell as IProtCell;
                        if (c != null)
                            Helper.AddItemById(byGroup, cell, c.SideNo);
                    }

                    Dictionary<int, BlockCounts> sides =
                        new Dictionary<int, BlockCounts>();

                    BlockCounts.CalcCounts(this, byGroup, sides);
                    if (!sides.SequenceEqual(SideNo_x_Counts))
                    {
                        SideNo_x_Counts = sides;
                        result = true;
                    }

                    #endregion
                }
            }
            return result; ;
        }

        public Dictionary<int, BlockCounts> GroupNo_x_Counts { get; private set; }
        public Dictionary<int, BlockCounts> SideNo_x_Counts { get; private set; }
        #endregion

        #region Public overrides

        public override string ToString()
        {
            // Adds a suffix for the block's ring membership, then prefixes the parent name, for
            // example "Parent->Name Splitted".
            string txt = Name;
            if (IsSplitted)
                txt += " Splitted";
            else if (InRingCommon && !InRingSide)
                txt += " Common";
            else if (!InRingCommon && InRingSide)
                txt += " Side";

            if (Parent != null)
                txt = Parent.Name + "->" + txt;

            return txt;
        }
        #endregion
    }
}
