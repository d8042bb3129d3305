/*
 * Holds a contact's index and type and gives them value semantics: equality, the runtime hash and
 * the persistent hash all use the same two properties, and CompareTo orders contacts by type and
 * then by index. A protected helper sums up a set of contacts as a short string of counts per
 * type, for derived classes to use. Clone and ToString round out the copy and display support.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;

namespace OBDETO.Data.UDDG
{
    /// <summary>
    /// Base class for contacts
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ContactBase : ICloneable, IPersistentHashCode, IComparable
    {
        /// <summary>
        /// Protected, so instances come only from derived classes; both values can still be changed
        /// afterwards through the public setters.
        /// </summary>
        protected ContactBase(Int32 index, eContactTypes type)
        {
            this.Index = index;
            this.Type = type;
        }
       
        #region  --- Props ---

        /// <summary>
        /// Contact index.
        /// </summary>
        [XmlAttribute]
        public Int32 Index { get; set; }

        /// <summary>
        /// Type of contact.
        /// </summary>
        [XmlAttribute]
        public eContactTypes Type { get; set; }
        #endregion

        public override bool Equals(object obj)
        {
            // An argument that is not a ContactBase becomes null through the as-cast and so
            // compares unequal.
            return this.Equals(obj as ContactBase);
        }

        protected bool Equals(ContactBase other)
        {
            return other != null &&
                   this.Index == other.Index &&
                   this.Type == other.Type;
        }

        public override int GetHashCode()
        {
            // Uses the multiply-and-add pattern over the same two fields that Equals compares, so
            // equal contacts hash alike.
            var hashCode = 352033288;
            hashCode = hashCode * -1521134295 + this.Index.GetHashCode();
            hashCode = hashCode * -1521134295 + this.Type.GetHashCode();
            return hashCode;
        }

        public virtual int GetPersistentHashCode()
        {
            // Combines helper-computed hashes of Index and of the type's integer value instead of
            // the runtime GetHashCode results; it is virtual so derived contacts can fold in more
            // fields.
            return HashCodeUtility.CombineHashCodes(
                UDDGHelper.GetHashCodeP(this.Index),
                UDDGHelper.GetHashCodeP((Int32)this.Type)
            );
        }

        protected static string GetShortName_internal(IEnumerable<ContactBase> items)
        {
            // Counts each of the four contact types. Any other type value is skipped, and null or
            // empty input yields an empty string.
            byte normCount = 0;
            byte invertCount = 0;
            byte risingCount = 0;
            byte fallingCount = 0;

            if (items != null)
            {
                foreach (var item in items)
                {
                    if (item.Type == eContactTypes.Direct)
                    {
                        normCount++;
                    }
                    else if (item.Type == eContactTypes.Inverse)
                    {
                        invertCount++;
                    }
                    else if (item.Type == eContactTypes.Rising)
                    {
                        risingCount++;
                    }
                    else if (item.Type == eContactTypes.Falling)
                    {
                        fallingCount++;
                    }
                }
            }

            // Builds the parts in the fixed order direct, inverse (~), rising (/), falling (\),
            // each ending in a semicolon; two direct and one falling contact give "2;\1;".
            var result = "";

            if (normCount > 0)
                result += string.Format("{0};", normCount);
            if (invertCount > 0)
                result += string.Format("~{0};", invertCount);
            if (risingCount > 0)
                result += string.Format("/{0};", risingCount);
            if (fallingCount > 0)
                result += string.Format("\\{0};", fallingCount);

            // Drops the trailing separator, so that example returns "2;\1".
            result = result.TrimEnd(new char[] { ';' });

            return result;
        }

        #region ICloneable
        /// <summary>
        /// Creates deep copy of this object
        /// </summary>
        /// <returns>deep copy of this object</returns>
        public object Clone()
        {
            // A memberwise copy; for the two properties declared here, both value types, the copy
            // shares nothing mutable with the original.
            return this.MemberwiseClone();
        }
        #endregion ICloneable

        public override string ToString()
        {
            return string.Format("{0}.{1}", this.Type, this.Index);
        }

        #region IComparable
        public int CompareTo(object obj)
        {
            // A null argument sorts before any contact.
            if (object.ReferenceEquals(obj, null))
                return 1;

            var o = obj as ContactBase;

            // Type is compared by its enum value first and Index only breaks ties, so sorted
            // contacts group by type.
            if (this.Type < o.Type)
                return -1;
            else if (this.Type > o.Type)
                return 1;

            if (this.Index < o.Index)
                return -1;
            else if (this.Index == o.Index)
                return 0;
            else
                return 1;
        }
        #endregion IComparable
    }
}
