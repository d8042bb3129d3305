/*
 * Defines the AND gate shape. It is a LogicGateBase that reports the gate type And and the symbol
 * "&". Clone makes a new instance with the same shape type and template and copies state into it
 * through CopyFrom.
 */
using System;
using System.Drawing.Drawing2D;
using OBDETO.Data.UDDG;
using OBDETO.Diagram.Advanced;
using OBDETO.Diagram;

namespace OBDETO.UDDGShapes
{
	public class GateANDSymbol : LogicGateBase
	{
		public const string SHAPE_NAME = "AND";

		#region Cosnructor

		protected internal GateANDSymbol(ShapeType shapeType, Template template)
			: base(shapeType, template) {}

		#endregion

		#region Abstract members

		public override eUDDGGates GateType
		{
			get { return eUDDGGates.And; }
		}

		protected override string ElementSymbol
		{
			get { return "&"; }
		}

		#endregion

		#region Cloning

		public override Shape Clone()
		{
			GateANDSymbol gs = new GateANDSymbol(this.Type, this.Template);
			gs.CopyFrom(this);

			return gs;
		}

		#endregion
	}
}
