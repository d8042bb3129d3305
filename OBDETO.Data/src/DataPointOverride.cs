/*
 * Holds editor-setting overrides for one teleprotection data point. The override is keyed by a
 * Path built from the node's last data set and data point names, and it also holds an array of
 * per-condition variant overrides. The node constructor seeds the base settings from the node's
 * last editor, or from its config when there is no last editor. AddVariant, SetVariant and
 * DeleteVariant keep Variants ordered by Position. Finalize folds a default-condition variant into
 * the base and drops variants that add nothing. NeedSave then decides whether anything still
 * differs from the node.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.DAL;
using MellaVan.Data.Dto;

namespace OBDETO.Data
{
    [Serializable]
    public class DataPointOverride : EditorOverride
    {
        #region ======================================== Constructors ========================================

        public DataPointOverride()
        {
        }

        /// <summary>
        /// ComposePath throws for any node that is not teleprotection, so an override can only be
        /// built from teleprotection nodes. Atom falls back to the node's atom type only when the
        /// copied editor left it Undefined.
        /// </summary>
        public DataPointOverride(StructTreeNode node)
            : base((node.LastEditor ?? node.EditorConfig))
        {
            Path = ComposePath(node);

            if (Atom == eAtomTypes.Undefined)
                Atom = node.AtomTypeId;
        }

        #endregion

        #region ======================================== Path, Variants ========================================

        [XmlAttribute("Path")]
        public string Path { get; set; }

        [XmlArray("Variants")]
        [XmlArrayItem("v")]
        public EditorVariantOverride[] Variants { get; set; }

        /// <summary>
        /// XmlSerializer finds this method by naming convention, so a null or empty Variants array
        /// writes no Variants element.
        /// </summary>
        public bool ShouldSerializeVariants()
        {
            return !Variants.IsEmpty();
        }

        #endregion

        /// <summary>
        /// Empty only when neither the base settings nor any variant carry anything, and NeedSave
        /// returns false for such an override.
        /// </summary>
        protected override bool IsEmpty
        {
            get { return base.IsEmpty && Variants.IsEmpty(); }
        }

        /// <summary>
        /// Example: LastDS "TP-1" with LastDP "Val" gives "TP-1.Val". On a node whose Path contains
        /// "Side2", every '-' in LastDS becomes '+', giving "TP+1.Val". Null names become empty
        /// strings. Any other device series throws UnsupportedDevSeriesException.
        /// </summary>
        private static string ComposePath(StructTreeNode node)
        {
            if (node.DevSeries == eDevSeries.Teleprotection)
            {
                string lastDS = node.LastDS ?? "";

                if (node.Path != null && node.Path.Contains("Side2"))
                    lastDS = lastDS.Replace('-', '+');

                lastDS = lastDS + "." + (node.LastDP ?? "");

                return lastDS;
            }

            throw new UnsupportedDevSeriesException(node.DevSeries);
        }

        #region ======================================== Checkers/Getters ========================================

        public bool IsMatch(StructTreeNode node)
        {
            return Path == ComposePath(node);
        }

        /// <summary>
        /// Matches on condition group name and returns the first hit, or null when either edvar or
        /// Variants is null.
        /// </summary>
        public EditorVariantOverride GetVariant(EditorVariant edvar)
        {
            if (edvar != null && Variants != null)
                return Variants.FirstOrDefault(o => o.IsMatch(edvar));

            return null;
        }

        #endregion

        #region ======================================== Manipulators ========================================

        /// <summary>
        /// There are three cases. If there are no variants yet, Variants becomes a one-element
        /// array. If an override for the same condition exists, it is replaced in place without
        /// re-sorting. Otherwise ovr is appended and the array is re-sorted by Position. Position
        /// is not serialized, so on deserialized overrides it stays 0, and the stable OrderBy keeps
        /// their order. A null edvar or ovr does nothing.
        /// </summary>
        public void SetVariant(EditorVariant edvar, EditorVariantOverride ovr)
        {
            if (edvar != null && ovr != null)
            {
                if (Variants.IsEmpty())
                {
                    Variants = new EditorVariantOverride[] { ovr };
                    return;
                }

                int pos = Array.FindIndex(Variants, o => o.IsMatch(edvar));
                if (pos >= 0)
                {
                    Variants[pos] = ovr;
                    return;
                }

                List<EditorVariantOverride> lst = new List<EditorVariantOverride>(Variants);
                lst.Add(ovr);
                Variants = lst.OrderBy(o => o.Position).ToArray();
            }
        }

        /// <summary>
        /// Removes only the first override that matches the variant's condition and rebuilds the
        /// array sorted by Position. When nothing matches, Variants is left untouched.
        /// </summary>
        public void DeleteVariant(EditorVariant edvar)
        {
            if (!Variants.IsEmpty())
            {
                var ovr = Array.Find(Variants, o => o.IsMatch(edvar));
                if (ovr != null)
                    Variants = Variants.Where(o => (o != ovr)).OrderBy(o => o.Position).ToArray();
            }
        }

        /// <summary>
        /// Rebuilds and re-sorts the array even when ovr is not in it.
        /// </summary>
        public void DeleteVariant(EditorVariantOverride ovr)
        {
            if (!Variants.IsEmpty())
                Variants = Variants.Where(o => (o != ovr)).OrderBy(o => o.Position).ToArray();
        }

        /// <summary>
        /// The new override starts from the variant's editor config and then takes
        /// AssignFrom(this). SetVariant then replaces any override already held for the same
        /// condition.
        /// </summary>
        public EditorVariantOverride AddVariant(EditorVariant edvar)
        {
            if (edvar == null)
                throw new ArgumentNullException("edvar");

            EditorVariantOverride ovr = new EditorVariantOverride(edvar);
            ovr.AssignFrom(this);

            SetVariant(edvar, ovr);

            return ovr;
        }

        #endregion

        /// <summary>
        /// An empty override never needs saving, and a readonly or hidden flag always does. For
        /// nodes with variants, a save is needed when any matched variant override is readonly,
        /// hidden or unequal to its variant's config. It is also needed when the base differs from
        /// a non-null EditorConfig. For nodes without variants, the base is compared with
        /// LastEditor instead.
        /// </summary>
        public bool NeedSave(StructTreeNode node)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            if (IsEmpty)
                return false;

            if (Readonly == true || Hidden == true)
                return true;

            if (!node.Variants.IsEmpty())
            {
                foreach (var edvar in node.Variants)
                {
                    EditorVariantOverride ovr = GetVariant(edvar);
                    if (ovr != null)
                    {
                        if (ovr.Readonly == true || ovr.Hidden == true || !ovr.Equals(edvar.EditorConfig))
                            return true;
                    }
                }

                if (node.EditorConfig != null && !Equals(node.EditorConfig))
                    return true;
            }
            else if (!Equals(node.LastEditor))
                return true;

            return false;
        }

        /// <summary>
        /// When there are variants, _isValid is reset to true and each variant's result is combined
        /// with &amp;=. That operator does not short-circuit, so every variant is validated and can
        /// raise its event even after an earlier one fails. The base settings are validated only
        /// when they hold something.
        /// </summary>
        public override bool Validate(bool raiseEvent = true)
        {
            if (!Variants.IsEmpty())
            {
                _isValid = true;

                if (!base.IsEmpty)
                    base.Validate(raiseEvent);

                foreach (EditorVariantOverride ovr in Variants)
                    _isValid &= ovr.Validate(raiseEvent);

                return _isValid;
            }

            return base.Validate(raiseEvent);
        }

        /// <summary>
        /// Keys are "LastDS.LastDP" with no Side2 '+' swap, so overrides whose Path was composed
        /// with the swap do not match here. A point that several nodes share (protection groups,
        /// sides) keys the last of them; two overrides on one node make Add throw.
        /// </summary>
        public static Dictionary<StructTreeNode, DataPointOverride> CreateHashTable(StructTreeNode[] nodes, IEnumerable<DataPointOverride> overrides)
        {
            var hash = new Dictionary<StructTreeNode, DataPointOverride>();

            Dictionary<string, StructTreeNode> dpHash = new Dictionary<string, StructTreeNode>();
            if (nodes != null)
                foreach (var node in nodes)
                    if (!Helper.IsEmpty(node.LastDS) && !Helper.IsEmpty(node.LastDP))
                    {
                        string key = node.LastDS + "." + node.LastDP;
                        dpHash[key] = node;
                    }

            StructTreeNode dp;
            if (overrides != null)
                foreach (DataPointOverride ovr in overrides)
                {
                    dp = null;
                    if (dpHash.TryGetValue(ovr.Path, out dp))
                        hash.Add(dp, ovr);
                }

            return hash;
        }

        /// <summary>
        /// Renames Side1 side structs and Group1 channel-group structs to the generic "Side" and
        /// "Group" translations. Scanning stops once two renames have been counted. The returned
        /// array is the filtered node list itself, with those names changed.
        /// </summary>
        public static StructTreeNode[] PrepareNodes(StructTree tree)
        {
            var nodes = tree.FilterNodes(true, true, true);

            var aliasSide = Metabase.GetAlias(eSysStructs.Teleprotection_ST_UNSide);
            var aliasGroup = Metabase.GetAlias(eSysStructs.Teleprotection_ST_UNChannelGrp);

            int atomSide1Completed = 0;
            foreach (var np in nodes)
            {
                if (np.IsTypeOfStruct)
                {
                    if (np.StructType.Alias == aliasSide && np.Alias == eTPSideGroups.Side1.ToString())
                    {
                        np.Name = new Translation("Side", "Сторона", null, null, null, null);
                        atomSide1Completed++;
                    }
                    else if (np.StructType.Alias == aliasGroup && np.Alias == eTPChannelGroups.Group1.ToString())
                    {
                        np.Name = new Translation("Group", "Группа", null, null, null, null);
                        atomSide1Completed++;
                    }
                }

                if (atomSide1Completed == 2)
                    break;
            }

            return nodes;
        }

        /// <summary>
        /// A "[Default]" variant is copied into the base settings and removed. Then every variant
        /// override that equals its node variant's editor config, and is neither readonly nor
        /// hidden, is deleted as redundant.
        /// </summary>
        public void Finalize(StructTreeNode node)
        {
            if (!Variants.IsEmpty())
            {
                EditorVariantOverride def = Variants.FirstOrDefault(o => o.IsDefault);
                if (def != null)
                {
                    AssignFrom(def);
                    DeleteVariant(def);
                }

                foreach (EditorVariant edvar in node.Variants)
                {
                    EditorVariantOverride ovr = GetVariant(edvar);
                    if (ovr != null && ovr.Readonly != true && ovr.Hidden != true && ovr.Equals(edvar.EditorConfig))
                        DeleteVariant(ovr);
                }
            }
        }

        /// <summary>
        /// MemberwiseClone would share the Variants array, so a new array of cloned variant
        /// overrides is built. Each of those clones is itself a shallow copy.
        /// </summary>
        public DataPointOverride Clone()
        {
            DataPointOverride o = (DataPointOverride)this.MemberwiseClone();
            if (Variants != null)
                o.Variants = Variants.Select(iter => iter.Clone()).ToArray();

            return o;
        }
    }
}
