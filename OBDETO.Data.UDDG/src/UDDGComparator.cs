using System;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
    /// <summary>
    /// A comparator has two inputs on ports 0 and 1 (the compared value and the value it is
    /// compared with) and one output on port 2, true while they are equal. Its legacy operator is
    /// always Comparator.
    /// </summary>
    [Serializable]
    public sealed class UDDGComparator : UDDGOperator
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer.
        /// </summary>
        public UDDGComparator()
            : this(0, 0, 0)
        {
        }

        public UDDGComparator(uint id, uint x, uint y)
            : base(id, x, y)
        {
        }

        [XmlAttribute]
        public eContactTypes Output { get; set; }

        public override eUDDGOperators LegacyOperator => eUDDGOperators.Comparator;

        public override int InputCount => 2;

        /// <summary>
        /// The output port number does not depend on the contact type. It is always 2.
        /// </summary>
        public override int GetOutputPortNo(eContactTypes type)
        {
            return InputCount;
        }

        /// <summary>
        /// Only output index 0 exists. Any other index throws.
        /// </summary>
        public override int GetOutputPortNo(int idx)
        {
            if (idx == 0)
                return GetOutputPortNo(Output);

            throw new Exception($"Output index={idx} is out of range");
        }

        public override bool Equals(object obj) => Equals(obj as UDDGComparator);
        public bool Equals(UDDGComparator other)
        {
            return other != null &&
                   base.Equals(other) &&
                   Output == other.Output;
        }

        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + Output.GetHashCode();
            return hashCode;
        }

        public override int GetPersistentHashCode() => HashCodeUtility.CombineHashCodes(base.GetPersistentHashCode(),
            Output.GetHashCodeP());

        public override ePortTypes GetPortType(int portNo)
        {
            if (portNo == 0 || portNo == 1)
                return ePortTypes.Input;
            if (portNo == 2)
                return ePortTypes.Output;
            return ePortTypes.Unknown;
        }

        public override string GetCompactTypeName() => $"Comparator out={Output}";
    }
}
