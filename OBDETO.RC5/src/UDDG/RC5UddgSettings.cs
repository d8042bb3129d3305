/*
 * Holds UDDG settings as XML: group names, schemes and elements, with each list item written under
 * the tag "i". Schemes and elements are found by their Index property. AddScheme and AddElement
 * refuse a duplicate index and create their list when it is null, and the lookup methods accept
 * null lists. Operand values are attached afterwards to an element that already exists, through
 * AddOperandUserData. Clone builds new arrays and lists, and each scheme and element in them comes
 * from that item's own Clone.
 */
namespace OBDETO.RC5.UDDG
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using CYDENOR.Common;
    using Enums;
    using Settings;

    [Serializable]
    [XmlRoot(RC5UddgSettings.ROOT_TAG)]
    public sealed class RC5UddgSettings : RC5BaseSettings
    {
        public const string ROOT_TAG = "UDDGSettings";

        public RC5UddgSettings()
        {
            Time = DateTime.Now;
            Schemes = new List<RC5UddgSchema>();
            Elements = new List<RC5UddgElem>();
            // Marks the object type as UDDG in the inherited field, through which the data type is
            // identified.
            iDataType = (int) fileTypes_LastVer.UDDG;
        }

        [XmlArrayItem("i"), XmlArray("GroupNames")]
        public string[] GroupNames { get; set; }


        [XmlArrayItem("i"), XmlArray("Schemes")]
        public List<RC5UddgSchema> Schemes { get; set; }

        [XmlArray("Elements")]
        [XmlArrayItem("i")]
        public List<RC5UddgElem> Elements { get; set; }

        [XmlIgnore]
        internal int SchemeCount
        {
            get { return Schemes == null ? 0 : Schemes.Count; }
        }

        internal RC5UddgSchema GetScheme(int schemeIdx)
        {
            // Linear search that returns the first match, or null when nothing matches or the list
            // is null.
            return Schemes == null ? null : Schemes.Where(o => o.Index == schemeIdx).FirstOrDefault();
        }

        private bool IsSchemaExists(int schemaIdx)
        {
            return GetScheme(schemaIdx) != null;
        }

        internal void AddScheme(int schemeIdx, IEnumerable<RC5Val> vals)
        {
            // The duplicate check comes before the null check, so a duplicate index throws a plain
            // Exception even when vals is null.
            if (IsSchemaExists(schemeIdx))
            {
                throw new Exception(Helper.Fill("Schema with the given index={0} already exists", schemeIdx));
            }

            if (vals == null)
            {
                throw new ArgumentNullException("vals");
            }
            
            if (Schemes == null)
            {
                Schemes = new List<RC5UddgSchema>();
            }

            var schema = new RC5UddgSchema(schemeIdx, vals);
            Schemes.Add(schema);
        }

        #region Elem

        [XmlIgnore]
        internal int ElementCount
        {
            get { return Elements == null ? 0 : Elements.Count; }
        }

        internal RC5UddgElem GetElem(int elemIdx)
        {
            return Elements == null ? null : Elements.Where(o => o.Index == elemIdx).FirstOrDefault();
        }

        internal bool IsElementExists(int elemIdx)
        {
            return GetElem(elemIdx) != null;
        }

        internal void AddElement(int elemIdx, CStngsUDDG_elemTypes type, IEnumerable<RC5UddgOprd> operands, IEnumerable<RC5Val> vals)
        {
            // Works like AddScheme: a duplicate index throws first, and only vals is checked for
            // null; operands is passed on as it is.
            if (IsElementExists(elemIdx))
            {
                throw new Exception(Helper.Fill("Element with the given index={0} already exists", elemIdx));
            }

            if (vals == null)
            {
                throw new ArgumentNullException("vals");
            }

            if (Elements == null)
            {
                Elements = new List<RC5UddgElem>();
            }

            var elem = new RC5UddgElem(elemIdx, type, operands, vals);
            Elements.Add(elem);
        }
        #endregion

        #region Operand

        /// <summary>
        /// Returns false when the element is missing or has no operands, but throws when the
        /// element exists and has no operand with that index. A null vals fails at ToArray with
        /// ArgumentNullException.
        /// </summary>
        internal bool AddOperandUserData(int elemIdx, int oprndIdx, IEnumerable<RC5Val> vals)
        {
            var elem = GetElem(elemIdx);
            if (elem == null || elem.Operands == null)
            {
                return false;
            }

            var oprnd = elem.Operands.Where(o => o.Index == oprndIdx).FirstOrDefault();
            if (oprnd == null)
            {
                throw new Exception(Helper.Fill("Operand with the given index={0} for element index={1} is not exists", oprndIdx, elemIdx));
            }

            // Replaces the operand's earlier values with an array copied from vals, so later
            // changes to the source sequence do not reach it.
            oprnd.Values = vals.ToArray();
            return true;
        }

        #endregion


        public string GetGroupName(byte groupIdx)
        {
            // The index is a byte, so it can never be negative; an index past the end gives null
            // instead of throwing.
            if (GroupNames == null || groupIdx >= GroupNames.Length)
            {
                return null;
            }

            return GroupNames[groupIdx];
        }

        /// <summary>
        /// Exact, case-sensitive match that returns the first hit. For example, with ["A","B"] and
        /// "B" it returns 1, and for an absent name it returns -1.
        /// </summary>
        public int GetGroupIdx(string groupName)
        {
            if (GroupNames != null)
            {
                for (int i = 0; i < GroupNames.Length; i++)
                {
                    if (GroupNames[i] == groupName)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        public RC5UddgSettings Clone()
        {
            // MemberwiseClone copies Time and the base-class fields; the three collections are
            // then swapped for copies so the clone has its own lists.
            var clone = (RC5UddgSettings) this.MemberwiseClone();

            if (GroupNames != null)
            {
                clone.GroupNames = (string[])GroupNames.Clone();
            }

            if (Schemes != null)
            {
                clone.Schemes = Schemes.Select(o => o.Clone()).ToList();
            }

            if (Elements != null)
            {
                clone.Elements = Elements.Select(o => o.Clone()).ToList();
            }

            return clone;
        }
    }
}
