/*
 * Defines the exclusive-OR gate shape. It is a LogicGateBase that reports the gate type Eor and
 * the symbol "=1". Clone makes a new instance with the same shape type and template and copies
 * state through CopyFrom.
 */
using System;
using System.Drawing.Drawing2D;
using OBDETO.Data.UDDG;
using OBDETO.Diagram.Advanced;
using OBDETO.Diagram;

namespace OBDETO.UDDGShapes
{
	public class GateXORSymbol : LogicGateBase
	{
		public const string SHAPE_NAME = "XOR";

		#region Cosnructor

		protected internal GateXORSymbol(ShapeType shapeType, Template template)
			: base(shapeType, template) { }

		#endregion

		#region Abstract members

		public override eUDDGGates GateType
		{
			get { return eUDDGGates.Eor; }
		}

		protected override string ElementSymbol
		{
			get { return "=1"; }
		}

		#endregion

		#region Cloning

		public override Shape Clone()
		{
			GateXORSymbol gs = new GateXORSymbol(this.Type, this.Template);
			gs.CopyFrom(this);

			return gs;
		}

		#endregion
	}
}
