/*
 * A serializable delay operator node with one input and one output. Its XML attributes hold the
 * input and output contact types plus the delay and reset times. Port 0 is the input and port 1
 * the output, so the output port number is always the input count, 1. Equality, both hash codes
 * and the compact label all read the same four attributes on top of the base element's state.
 */
using System;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
    [Serializable]
    public sealed class UDDGDelay : UDDGOperator
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one chains with a zero id
        /// placed at (0,0).
        /// </summary>
        public UDDGDelay()
            : this(0, 0, 0)
        {
        }

        public UDDGDelay(uint id, uint x, uint y)
            : base(id, x, y)
        {
        }

        [XmlAttribute]
        public eContactTypes Input { get; set; }

        [XmlAttribute]
        public eContactTypes Output { get; set; }

        [XmlAttribute]
        public double DelayTime { get; set; }

        [XmlAttribute]
        public double ResetTime { get; set; }

        public override eUDDGOperators LegacyOperator => eUDDGOperators.Delay;

        public override int InputCount => 1;

        /// <summary>
        /// The contact type is ignored because the only output sits right after the single input
        /// port, so this always returns 1.
        /// </summary>
        public override int GetOutputPortNo(eContactTypes type)
        {
            return InputCount;
        }

        /// <summary>
        /// Only output index 0 exists, and it resolves through Output to port 1; any other index
        /// throws.
        /// </summary>
        public override int GetOutputPortNo(int idx)
        {
            if (idx == 0)
                return GetOutputPortNo(Output);

            throw new Exception($"Output index={idx} is out of range");
        }

        public override bool Equals(object obj) => Equals(obj as UDDGDelay);
        /// <summary>
        /// The doubles are compared with ==, so a NaN time never compares equal, even to itself.
        /// </summary>
        public bool Equals(UDDGDelay other)
        {
            return other != null &&
                   base.Equals(other) &&
                   Input == other.Input &&
                   Output == other.Output &&
                   DelayTime == other.DelayTime &&
                   ResetTime == other.ResetTime;
        }

        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + Input.GetHashCode();
            hashCode = hashCode * -1521134295 + Output.GetHashCode();
            hashCode = hashCode * -1521134295 + DelayTime.GetHashCode();
            hashCode = hashCode * -1521134295 + ResetTime.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Folds the same four attributes as GetHashCode, but uses their GetHashCodeP values joined
        /// by HashCodeUtility.
        /// </summary>
        public override int GetPersistentHashCode() => HashCodeUtility.CombineHashCodes(base.GetPersistentHashCode(), 
            Input.GetHashCodeP(), Output.GetHashCodeP(), DelayTime.GetHashCodeP(), ResetTime.GetHashCodeP());

        /// <summary>
        /// Matches GetOutputPortNo: input at 0, output at 1, any other number Unknown.
        /// </summary>
        public override ePortTypes GetPortType(int portNo)
        {
            if (portNo == 0)
                return ePortTypes.Input;
            if (portNo == 1)
                return ePortTypes.Output;
            return ePortTypes.Unknown;
        }

        public override string GetCompactTypeName() => $"Delay in={Input}, out={Output}, Td={DelayTime}, Tr={ResetTime}";
    }
}
