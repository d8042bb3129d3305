/*
 * A diagram element for an incoming signal, identified by SignalId. It is not an operator and has
 * no input ports: its only port, number 0, is an output, which it feeds into the graph. Equality,
 * hashes and the short "sig" label add SignalId to the base element's state.
 */
using System;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
    [Serializable]
    public sealed class UDDGInSignal : UDDGElement
    {
        public UDDGInSignal()
            : this(0, 0, 0, 0)
        {
        }

        /// <summary>
        /// The signal id is kept apart from editorID, which only goes to the base element along
        /// with the position.
        /// </summary>
        public UDDGInSignal(uint inсomingSignalId, uint editorID, uint x, uint y)
            : base(editorID, x, y)
        {
            SignalId = inсomingSignalId;
        }

        [XmlAttribute]
        public uint SignalId { get; set; }

        public override bool IsOperator => false;

        public override bool Equals(object obj) => Equals(obj as UDDGInSignal);
        public bool Equals(UDDGInSignal other)
        {
            return other != null &&
                   base.Equals(other) &&
                   SignalId == other.SignalId;
        }

        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + SignalId.GetHashCode();
            return hashCode;
        }

        public override int GetPersistentHashCode() => HashCodeUtility.CombineHashCodes(base.GetPersistentHashCode(),
            SignalId.GetHashCodeP());

        /// <summary>
        /// There is no input side, so port 0 is the output and every other number is Unknown.
        /// </summary>
        public override ePortTypes GetPortType(int portNo)
        {
            if (portNo == 0)
                return ePortTypes.Output;
            return ePortTypes.Unknown;
        }

        public override string GetCompactTypeName() => $"sig{SignalId}";
    }
}
