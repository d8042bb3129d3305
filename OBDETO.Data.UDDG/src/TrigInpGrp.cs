/*
 * Holds one input group's type and its ordered list of inputs. It also converts between that list
 * and a legacy packed UInt16, in which each input's contact type takes two bits at position
 * index*2. Inputs get sequential indices, either one at a time through AddInput or all at once
 * from flags through LegacyInit, and Flags rebuilds the packed value from them. Equality compares
 * inputs in order while both hashes ignore order, and Clone copies the list element by element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
    /// <summary>
    /// Input event parameters:
    /// Header - T0, T1, V2..V7, Drop for Trigger element
    /// Upload - F1; Download - F2
    /// </summary>
    [Serializable()]
    public sealed class TrigInpGrp : IPersistentHashCode
    {
        /// <summary>
        /// Leaves Inputs null, so AddInput and LegacyInit need Inputs assigned first; Count and
        /// Flags treat null as empty.
        /// </summary>
        public TrigInpGrp()
        {
        }

        public TrigInpGrp(eInputGroups type)
        {
            this.Type = type;
            this.Inputs = new List<UDDGInput>();
        }

        [XmlAttribute]
        public eInputGroups Type { get; set; }

        public List<UDDGInput> Inputs { get; set; }

        /// <summary>
        /// Preferrable method to add inputs for API clients
        /// </summary>
        public UDDGInput AddInput(eContactTypes inpType)
        {
            // The new input's index is the current count, so inputs added in turn get 0, 1, 2 and
            // so on; the group's own Type is passed along too.
            var item = new UDDGInput(Inputs.Count, inpType, Type);
            this.Inputs.Add(item);
            return item;
        }

        /// <summary>
        /// Backwards compatibility only. It will remove ASAP!
        /// </summary>
        public void LegacyInit(UInt16 flags, Int32 count)
        {
            // Replaces any existing inputs rather than appending to them.
            this.Inputs.Clear();

            UInt16 mask = 3;
            // Field i sits in bits 2i and 2i+1: the mask moves two bits per step and the masked
            // value is shifted back down. Flags 0x9 with count 2 give 1 for input 0 and 2 for
            // input 1. A UInt16 holds eight such fields.
            for (UInt16 i = 0; i < count; i++)
            {
                var type = (eContactTypes)(Byte)((flags & mask) >> 2 * i);
                var item = new UDDGInput(Inputs.Count, type, Type);
                this.Inputs.Add(item);
                mask <<= 2;
            }
        }

        /// <summary>
        /// Backwards compatibility only. It will remove ASAP!
        /// </summary>
        [XmlIgnore]
        public UInt16 Flags
        {
            get
            {
                UInt16 flags = 0;
                if (this.Inputs != null)
                {
                    foreach (var item in this.Inputs)
                    {
                        // The reverse of LegacyInit: each type's value is shifted to bits Index*2,
                        // so inputs of types 1 and 2 at indices 0 and 1 give back 0x9.
                        flags |= (UInt16)((byte)item.Type << (item.Index * 2));
                    }
                }
                return flags;
            }
        }

        [XmlIgnore]
        public int Count { get { if (Inputs != null) return this.Inputs.Count; else return 0; } }

       #region --- Equality ---
        public override bool Equals(object obj)
        {
            return this.Equals(obj as TrigInpGrp);
        }

        public bool Equals(TrigInpGrp other)
        {
            // Inputs are compared in order. The order-independent hashes still agree with this,
            // because equal sequences hold the same elements.
            return other != null &&
                   Type == other.Type &&
                   UDDGHelper.SameSequenceSafe(Inputs, other.Inputs);
        }

        public override int GetHashCode()
        {
            var hashCode = 352033288;
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            hashCode = hashCode * -1521134295 + UDDGHelper.GetHashCodeP_Orderless_Safe(Inputs);
            return hashCode;
        }

        public int GetPersistentHashCode()
        {            
            // An empty or null input list hashes like 0 whatever the group Type, so empty groups
            // of different types share this hash even though Equals tells them apart.
            if (this.Count == 0)
                return HashCodeUtility.GetPersistentHashCode(0);

            var rv = HashCodeUtility.CombineHashCodes(
                UDDGHelper.GetHashCodeP(this.Type),
                UDDGHelper.GetHashCodeP_Orderless_Safe(this.Inputs)
            );

            return rv;
        }
        #endregion --- Equality ---

        #region ICloneable Members

        /// <summary>
        /// Creates deep copy of this object
        /// </summary>
        /// <returns></returns>
        public TrigInpGrp Clone()
        {
            var res = (TrigInpGrp)this.MemberwiseClone();

            if (this.Inputs != null)
            {
                // Each input is cloned, so the copy shares neither the list nor its elements; a
                // null list stays null through the memberwise copy.
                res.Inputs = this.Inputs.Select(o => (UDDGInput)o.Clone()).ToList();
            }

            return res;
       }

        #endregion ICloneable Members
    }
}
