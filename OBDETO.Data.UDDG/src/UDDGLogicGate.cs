/*
 * A logic gate operator of type AND, OR, XOR or NOT, with a variable-length Inputs array and one
 * output contact. Inputs take ports 0 to n-1 and the output takes port n. The gate converts to and
 * from a legacy operator code and a packed 16-bit flag word that marks inverted contacts. Clone
 * deep-copies the inputs so that copies can be edited independently.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
    [Serializable]
    public sealed class UDDGLogicGate : UDDGOperator
    {
        /// <summary>
        /// The default gate is a 2-input AND with direct contacts, at (0,0) with id 0.
        /// </summary>
        public UDDGLogicGate()
            : this(eUDDGGates.AND, 2, 0, 0, 0)
        {
        }

        /// <summary>
        /// SetInputCount must run here, because Inputs is only created there.
        /// </summary>
        internal UDDGLogicGate(eUDDGGates type, int inputCount, uint editorID, uint x, uint y)
            : base(editorID, x, y)
        {
            Type = type;
            SetInputCount(inputCount);
            Output = eContactTypes.Direct;
        }

        /// <summary>
        /// Inputs stays null here, so InputCount is 0 until LegacyInit or SetInputCount runs.
        /// </summary>
        internal UDDGLogicGate(eUDDGOperators legacyType, uint editorID, uint x, uint y)
            : base(editorID, x, y)
        {
            Type = GetGateType(legacyType);
            Output = eContactTypes.Direct;
        }

        [XmlAttribute]
        public eUDDGGates Type { get; set; }

        public UDDGInput[] Inputs { get; set; }

        /// <summary>
        /// Replaces the whole array, dropping any earlier contact types; input i gets index i,
        /// Direct and group A1.
        /// </summary>
        public void SetInputCount(int count)
        {
            Inputs = new UDDGInput[count];
            for (var i = 0; i < count; i++)
            { 
                    Inputs[i] = new UDDGInput(i, eContactTypes.Direct, eInputGroups.A1);
            }
        }

        [XmlAttribute]
        public eContactTypes Output { get; set; }

        /// <summary>
        /// Derived on every read and not serialized. Input i sets bit 15-i when inverted, and an
        /// inverted output sets bit 7. For example, 3 inputs with inputs 0 and 2 inverted plus an
        /// inverted output give 0x8000|0x2000|0x80 = 0xA080.
        /// </summary>
        [XmlIgnore]
        public ushort PortFlags
        {
            get
            {
                ushort value = 0;
                ushort mask = 0x8000;
                for (byte i = 0; i < InputCount; i++)
                {
                    if (Inputs[i].Type == eContactTypes.Inverse)
                        value |= mask;
                    mask /= 2;
                }
                if (Output == eContactTypes.Inverse)
                    value |= 0x80;
                return value;
            }
        }

        /// <summary>
        /// The reverse of PortFlags. It rebuilds the inputs and reads bits from 0x8000 downward.
        /// For example, 0xA080 with 3 inputs gives Inverse, Direct, Inverse, and the output is
        /// Inverse.
        /// </summary>
        public void LegacyInit(ushort portFlags, byte inputCount)
        {
            SetInputCount(inputCount);
            ushort mask = 0x8000;
            byte count = 0;
            while (count < inputCount)
            {
                Inputs[count].Type = ((portFlags & mask) != 0) ? eContactTypes.Inverse : eContactTypes.Direct;
                count++;
                mask /= 2;
            }
            Output = ((portFlags & 0x80) != 0) ? eContactTypes.Inverse : eContactTypes.Direct;
        }

        /// <summary>
        /// Each gate family is encoded as an offset on the input count. A 2-input AND gives 0, a
        /// 2-input OR gives 7 and a 2-input XOR gives 14. NOT ignores the count, and any other type
        /// throws.
        /// </summary>
        private static eUDDGOperators GetLegacyOperator(eUDDGGates type, int inputCount)
        {
            if (type == eUDDGGates.AND)
                return (eUDDGOperators)(inputCount - 2);

            if (type == eUDDGGates.OR)
                return (eUDDGOperators)(inputCount + 5);

            if (type == eUDDGGates.XOR)
                return (eUDDGOperators)(inputCount + 12);

            if (type == eUDDGGates.NOT)
                return eUDDGOperators.Inverter;
            
            throw new Exception($"Unsupported gate type={type}");
        }

        /// <summary>
        /// Checks the legacy code against the enum ranges AND_2..AND_8, OR_2..OR_8 and XOR_2..XOR8,
        /// then Inverter; any other code throws.
        /// </summary>
        private static eUDDGGates GetGateType(eUDDGOperators legacyType)
        {
            if ((int)legacyType >= (int)eUDDGOperators.AND_2 && (int)legacyType <= (int)eUDDGOperators.AND_8)
                return eUDDGGates.AND;

            if ((int)legacyType >= (int)eUDDGOperators.OR_2 && (int)legacyType <= (int)eUDDGOperators.OR_8)
                return eUDDGGates.OR;

            if ((int)legacyType >= (int)eUDDGOperators.XOR_2 && (int)legacyType <= (int)eUDDGOperators.XOR8)
                return eUDDGGates.XOR;

            if (legacyType == eUDDGOperators.Inverter)
                return eUDDGGates.NOT;

            throw new Exception($"Unsupported legacy gate type={legacyType}");
        }

        public override int InputCount => Inputs?.Length ?? 0;

        /// <summary>
        /// The output follows the last input, so with n inputs this returns n whatever the contact
        /// type.
        /// </summary>
        public override int GetOutputPortNo(eContactTypes type)
        {
                return InputCount;
        }

        public override int GetOutputPortNo(int idx)
        {
            if (idx == 0)
                return GetOutputPortNo(Output);

            throw new Exception($"Output index={idx} is out of range");
        }

        /// <summary>
        /// Computed on every read from Type and the current input count, so resizing Inputs changes
        /// the result.
        /// </summary>
        public override eUDDGOperators LegacyOperator => GetLegacyOperator(Type, InputCount);

        public override bool Equals(object obj) => Equals(obj as UDDGLogicGate);
        /// <summary>
        /// Inputs are compared element by element through SequenceEqualSafe.
        /// </summary>
        public bool Equals(UDDGLogicGate other)
        {
            return other != null &&
                   base.Equals(other) &&
                   Type == other.Type &&
                   Output == other.Output &&
                   UDDGHelper.SequenceEqualSafe(Inputs, other.Inputs);
        }

        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            hashCode = hashCode * -1521134295 + Output.GetHashCode();
            hashCode = hashCode * -1521134295 + Inputs.GetHashCodeP_Safe();
            return hashCode;
        }

        public override int GetPersistentHashCode() => HashCodeUtility.CombineHashCodes(base.GetPersistentHashCode(), Type.GetHashCodeP(),
            Output.GetHashCodeP(), Inputs.GetHashCodeP_Safe());

        /// <summary>
        /// MemberwiseClone would share the Inputs array, so each input is cloned into a new array.
        /// </summary>
        public override UDDGElement Clone()
        {
            var o = (UDDGLogicGate)MemberwiseClone();
            if (Inputs != null)
                o.Inputs = Inputs.Select(input => (UDDGInput)input.Clone()).ToArray();
            return o;
        }

        /// <summary>
        /// For example, with 3 inputs ports 0-2 are inputs, 3 is the output and 4 and above are
        /// Unknown.
        /// </summary>
        public override ePortTypes GetPortType(int portNo)
        {
            if (portNo < InputCount)
                return ePortTypes.Input;

            if (portNo == InputCount)
                return ePortTypes.Output;

            return ePortTypes.Unknown;
        }

        /// <summary>
        /// NOT gates are labelled with the OR name, and the input list is empty when Inputs is
        /// null.
        /// </summary>
        public override string GetCompactTypeName() =>
            $"{(Type == eUDDGGates.NOT ? eUDDGGates.OR : Type)}, in({(Inputs == null ? "" : UDDGInput.GetShortName(Inputs))}), out={Output}";

    }
}
