/*
 * A serializable relay operator with one input and one output. Its XML attributes hold the relay
 * Type and the four doubles L1, L0, Trec and Tres. Port 0 is the input and port 1 the output.
 * There is no output contact property, so output index 0 always resolves through the Direct
 * contact type. Equality, hashes and the compact label cover all five attributes plus the base
 * element's state.
 */
using System;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
    [Serializable]
    public sealed class UDDGRelay : UDDGOperator
    {
        public UDDGRelay()
            : this(0, 0, 0)
        {
        }

        /// <summary>
        /// The id and coordinates go to the base; Type and the four doubles keep their default
        /// values until they are set.
        /// </summary>
        public UDDGRelay(uint id, uint x, uint y)
            : base(id, x, y)
        {
        }

        [XmlAttribute]
        public eUDDGRelays Type { get; set; }

        [XmlAttribute]
        public double L1 { get; set; }

        [XmlAttribute]
        public double L0 { get; set; }

        [XmlAttribute]
        public double Trec { get; set; }

        [XmlAttribute]
        public double Tres { get; set; }

        /// <summary>
        /// Every relay reports the same legacy code, whatever its Type.
        /// </summary>
        public override eUDDGOperators LegacyOperator => eUDDGOperators.Relay;

        public override int InputCount => 1;

        /// <summary>
        /// The contact type is ignored: the output follows the single input, so this returns 1.
        /// </summary>
        public override int GetOutputPortNo(eContactTypes type)
        {
            return InputCount;
        }

        /// <summary>
        /// With no Output property, Direct is passed; only index 0 is valid, and any other index
        /// throws.
        /// </summary>
        public override int GetOutputPortNo(int idx)
        {
            if(idx == 0)
                return GetOutputPortNo(eContactTypes.Direct);
            throw new Exception($"Output index={idx} is out of range");
        }

        public override bool Equals(object obj) => Equals(obj as UDDGRelay);
        /// <summary>
        /// The four doubles are compared with ==, so a NaN value makes two relays unequal.
        /// </summary>
        public bool Equals(UDDGRelay other)
        {
            return other != null &&
                   base.Equals(other) &&
                   Type == other.Type &&
                   L1 == other.L1 &&
                   L0 == other.L0 &&
                   Trec == other.Trec &&
                   Tres == other.Tres;
        }

        /// <summary>
        /// Each attribute is folded into the base hash by multiply-and-add, in the same order
        /// Equals checks them.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            hashCode = hashCode * -1521134295 + L1.GetHashCode();
            hashCode = hashCode * -1521134295 + L0.GetHashCode();
            hashCode = hashCode * -1521134295 + Trec.GetHashCode();
            hashCode = hashCode * -1521134295 + Tres.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// The same five attributes as GetHashCode, but taken through GetHashCodeP and joined by
        /// HashCodeUtility.
        /// </summary>
        public override int GetPersistentHashCode() => HashCodeUtility.CombineHashCodes(base.GetPersistentHashCode(), Type.GetHashCodeP(),
            L1.GetHashCodeP(), L0.GetHashCodeP(), Trec.GetHashCodeP(), Tres.GetHashCodeP());

        /// <summary>
        /// Agrees with GetOutputPortNo: input at 0, output at 1, anything else Unknown.
        /// </summary>
        public override ePortTypes GetPortType(int portNo)
        {
            if (portNo == 0)
                return ePortTypes.Input;
            if (portNo == 1)
                return ePortTypes.Output;
            return ePortTypes.Unknown;
        }

        /// <summary>
        /// The label lists the relay Type and all four parameters.
        /// </summary>
        public override string GetCompactTypeName() => $"Relay {Type}, L1={L1}, L0={L0}, Trec={Trec}, Tres={Tres}";
    }
}
