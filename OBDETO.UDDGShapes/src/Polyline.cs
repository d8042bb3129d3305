using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;

namespace OBDETO.UDDGShapes
{
	/// <summary>
	/// A wire between two element ports: a line through its vertices whose ends are glued to the
	/// ports. It converts to UDDGLink.
	/// </summary>
	public class Polyline : LineShapeBase
	{
		public const string SHAPE_NAME = "Polyline";

		protected internal Polyline(ShapeType shapeType, Template template)
			: base(shapeType, template) { }

		/// <summary>
		/// The link between the elements the two ends are glued to. An end not glued to an element
		/// gives ID 0 and port 0. Points are the inner vertices; with withEndPoints the two end
		/// vertices are stored as well.
		/// </summary>
		public UDDGLink ToLink(bool withEndPoints)
		{
			return LinkConverter.ToLink(this, withEndPoints);
		}

		public override Shape Clone()
		{
			Polyline line = new Polyline(this.Type, this.Template);
			line.CopyFrom(this);
			return line;
		}
	}

	/// <summary>
	/// A wire drawn in horizontal and vertical segments only: from each vertex it runs across,
	/// then up or down to the next. It converts to UDDGLink like Polyline.
	/// </summary>
	public class RectangularLine : LineShapeBase
	{
		public const string SHAPE_NAME = "RectangularLine";

		protected internal RectangularLine(ShapeType shapeType, Template template)
			: base(shapeType, template) { }

		public UDDGLink ToLink()
		{
			return LinkConverter.ToLink(this, false);
		}

		public override void Draw(Graphics graphics)
		{
			if (graphics == null) throw new ArgumentNullException("graphics");

			Point[] v = GetVertices();
			List<Point> route = new List<Point> { v[0] };
			for (int i = 1; i < v.Length; i++)
			{
				route.Add(new Point(v[i].X, v[i - 1].Y));
				route.Add(v[i]);
			}

			ILineStyle style = HasErrors && ShowErrors ? StyleSet.Default.LineStyles.Red : LineStyle;
			graphics.DrawLines(ToolCache.GetPen(style, null, null), route.ToArray());
		}

		public override Shape Clone()
		{
			RectangularLine line = new RectangularLine(this.Type, this.Template);
			line.CopyFrom(this);
			return line;
		}
	}

	internal static class LinkConverter
	{
		internal static UDDGLink ToLink(LineShapeBase line, bool withEndPoints)
		{
			uint beginId, endId;
			byte beginPort, endPort;
			GetEnd(line, ControlPointId.FirstVertex, out beginId, out beginPort);
			GetEnd(line, ControlPointId.LastVertex, out endId, out endPort);

			Point[] v = line.GetVertices();
			IEnumerable<Point> points = withEndPoints ? v : v.Skip(1).Take(v.Length - 2);

			return new UDDGLink(beginId, endId, beginPort, endPort,
				points.Select(p => new UDDGLinkPoint(p.X, p.Y)));
		}

		private static void GetEnd(LineShapeBase line, ControlPointId end, out uint id, out byte port)
		{
			id = 0;
			port = 0;
			foreach (ShapeConnectionInfo c in line.GetConnectionInfos(end))
			{
				RectElemBase elem = c.OtherShape as RectElemBase;
				if (elem != null)
				{
					id = (uint)elem.ID;
					port = (byte)elem.GetPortByControlPointId(c.OtherPointId);
					return;
				}
			}
		}
	}
}
