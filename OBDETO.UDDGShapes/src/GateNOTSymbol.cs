/*
 * Defines the inverter gate shape. It reports the gate type Inverter and the symbol "1", and uses
 * a minimum height of 48. It creates one direct input in the Active group and one inverse output,
 * each only while the array is still null. Clone copies state through CopyFrom.
 */
using System;
using System.Drawing.Drawing2D;
using OBDETO.Data.UDDG;
using OBDETO.Diagram.Advanced;
using OBDETO.Diagram;

namespace OBDETO.UDDGShapes
{
	public class GateNOTSymbol : LogicGateBase
	{
		public const string SHAPE_NAME = "NOT";

		#region Cosnructor

		protected internal GateNOTSymbol(ShapeType shapeType, Template template)
			: base(shapeType, template) {}
		#endregion

		#region Abstract members

		public override eUDDGGates GateType
		{
			get { return eUDDGGates.Inverter; }
		}

		protected override string ElementSymbol
		{
			get { return "1"; }
		}

		#endregion

		#region Constants

		protected override int MinHeight
		{
			get { return 48; }
		}

		#endregion

		#region Methods

		protected override void InitializeInputs()
		{
			if (Inputs == null)
			{
				Inputs = new UDDGInput[] { new UDDGInput(0, eContactTypes.Direct, eInputGroups.Active) };
			}
		}

		protected override void InitializeOutputs()
		{
			if (Outputs == null)
			{
				// The negation sits on the output contact; the input stays direct.
				Outputs = new UDDGOutput[] { new UDDGOutput(0, eContactTypes.Inverse) };
			}
		}

		#endregion

		#region Cloning

		public override Shape Clone()
		{
			GateNOTSymbol gs = new GateNOTSymbol(this.Type, this.Template);
			gs.CopyFrom(this);

			return gs;
		}

		#endregion
	}
}
