/*
 * Defines the OR gate shape. It is a LogicGateBase that reports the gate type Or and the symbol
 * "1". Clone makes a new instance with the same shape type and template and copies state through
 * CopyFrom.
 */
using System;
using System.Drawing.Drawing2D;
using OBDETO.Data.UDDG;
using OBDETO.Diagram.Advanced;
using OBDETO.Diagram;

namespace OBDETO.UDDGShapes
{
	public class GateORSymbol : LogicGateBase
	{
		public const string SHAPE_NAME = "OR";

		#region Cosnructor

		protected internal GateORSymbol(ShapeType shapeType, Template template)
			: base(shapeType, template) { }

		#endregion

		#region Abstract members

		public override eUDDGGates GateType
		{
			get { return eUDDGGates.Or; }
		}

		protected override string ElementSymbol
		{
			get { return "1"; }
		}

		#endregion

		#region Cloning

		public override Shape Clone()
		{
			GateORSymbol gs = new GateORSymbol(this.Type, this.Template);
			gs.CopyFrom(this);

			return gs;
		}

		#endregion
	}
}
