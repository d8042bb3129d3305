using System;
using System.Linq;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;

namespace OBDETO.UDDGShapes
{
	/// <summary>
	/// Base of the logic gate symbols (AND, OR, XOR, NOT). A gate has a row of ungrouped inputs
	/// and one output; it converts to and from UDDGLogicGate.
	/// </summary>
	public abstract class LogicGateBase : RectElemBase
	{
		protected internal LogicGateBase(ShapeType shapeType, Template template)
			: base(shapeType, template) { }

		/// <summary>Kind of gate the symbol stands for.</summary>
		public abstract eUDDGGates GateType { get; }

		public void AssignFrom(UDDGLogicGate elem)
		{
			base.AssignFrom(elem);

			// The contacts are cloned so the element and the shape share no contact objects.
			Inputs = elem.Inputs == null ? null : elem.Inputs.Select(o => (UDDGInput)o.Clone()).ToArray();
			Outputs = new UDDGOutput[] { new UDDGOutput(0, elem.Output) };
		}

		public UDDGLogicGate ToElement()
		{
			UDDGLogicGate e = new UDDGLogicGate()
			{
				Type = this.GateType,
				Inputs = Inputs == null ? new UDDGInput[0] : Inputs.Select(o => (UDDGInput)o.Clone()).ToArray(),
				Output = (Outputs != null && Outputs.Length > 0) ? Outputs[0].Type : eContactTypes.Direct,
			};

			// Fills the fields common to all elements after the gate-specific ones.
			ToElement(e);

			return e;
		}
	}
}
