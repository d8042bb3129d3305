// Stand-in for the diagramming library (OBDETO.Diagram): the shape base class, templates and the
// shape collection. Shapes keep their outline (Path) in a draw cache that is computed in local
// coordinates around the centre and then moved to the diagram by TransformDrawCache.
// Written from the callers in 021/022/007.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using OBDETO.Diagram.Advanced;

namespace OBDETO.Diagram
{
	public abstract class Shape
	{
		private int x, y;
		private bool hasErrors;
		private readonly List<ShapeConnectionInfo> connections = new List<ShapeConnectionInfo>();

		/// <summary>True while the cached path no longer matches the shape.</summary>
		protected bool drawCacheIsInvalid = true;

		protected internal Shape(ShapeType shapeType, Template template)
		{
			Type = shapeType;
			Template = template;
			Path = new GraphicsPath();
			Matrix = new Matrix();
			ControlPoints = new Point[0];
		}

		public ShapeType Type { get; private set; }

		public Template Template { get; private set; }

		/// <summary>
		/// The diagram the shape lies on; set by the diagram's shape collection. (Not named Diagram:
		/// inside shape classes that name would hide the OBDETO.Diagram namespace.)
		/// </summary>
		internal Diagram OwnerDiagram { get; set; }

		public virtual int X
		{
			get { return x; }
			set { if (x != value) { x = value; InvalidateDrawCache(); Invalidate(); } }
		}

		public virtual int Y
		{
			get { return y; }
			set { if (y != value) { y = value; InvalidateDrawCache(); Invalidate(); } }
		}

		public Point Center { get { return new Point(X, Y); } }

		/// <summary>Rotation in tenths of a degree.</summary>
		public int Angle { get; set; }

		public ILineStyle LineStyle { get; set; }

		public bool HasErrors
		{
			get { return hasErrors; }
			set { if (hasErrors != value) { hasErrors = value; Invalidate(); } }
		}

		/// <summary>Set while a thumbnail is drawn, so errors show there whatever the diagram says.</summary>
		public bool ShowErrorsForThumbnail { get; set; }

		/// <summary>Error marks are drawn when the diagram asks for them or for a thumbnail.</summary>
		public bool ShowErrors
		{
			get { return ShowErrorsForThumbnail || (OwnerDiagram != null && OwnerDiagram.ShowErrors); }
		}

		public virtual int CaptionCount { get { return 0; } }

		#region Drawing

		protected GraphicsPath Path { get; private set; }

		/// <summary>The transformation last applied to the draw cache.</summary>
		protected Matrix Matrix { get; private set; }

		public abstract void Draw(Graphics graphics);

		public void Invalidate()
		{
			if (OwnerDiagram != null)
				OwnerDiagram.NotifyChanged();
		}

		public void InvalidateDrawCache()
		{
			drawCacheIsInvalid = true;
		}

		/// <summary>Rebuilds the path in local coordinates and moves it onto the shape's position.</summary>
		protected void UpdateDrawCache()
		{
			if (drawCacheIsInvalid)
			{
				CalculatePath();
				drawCacheIsInvalid = false;
				TransformDrawCache(X, Y, Angle, X, Y);
			}
		}

		/// <summary>Builds the outline in local coordinates (the centre at 0,0).</summary>
		protected virtual bool CalculatePath()
		{
			Path.Reset();
			return true;
		}

		protected virtual void TransformDrawCache(int deltaX, int deltaY, int deltaAngle, int rotationCenterX, int rotationCenterY)
		{
			Matrix.Reset();
			Matrix.Translate(deltaX, deltaY);
			if (deltaAngle != 0)
				Matrix.RotateAt(Geometry.TenthsOfDegreeToDegrees(deltaAngle), new PointF(rotationCenterX, rotationCenterY), MatrixOrder.Append);
			Path.Transform(Matrix);
		}

		protected void DrawPath(Graphics graphics, ILineStyle lineStyle, IFillStyle fillStyle)
		{
			UpdateDrawCache();
			if (fillStyle != null)
				graphics.FillPath(ToolCache.GetBrush(fillStyle), Path);
			graphics.DrawPath(ToolCache.GetPen(lineStyle, null, null), Path);
		}

		/// <summary>The stand-in's plain shapes carry no text caption of their own (CaptionCount is 0).</summary>
		protected virtual void DrawCaption(Graphics graphics)
		{
			UpdateDrawCache();
		}

		public Rectangle GetBoundingRectangle(bool tight)
		{
			return CalculateBoundingRectangle(tight);
		}

		protected virtual Rectangle CalculateBoundingRectangle(bool tight)
		{
			return new Rectangle(X, Y, 0, 0);
		}

		/// <summary>Hit test in diagram coordinates.</summary>
		public virtual bool ContainsPoint(int x, int y)
		{
			return GetBoundingRectangle(true).Contains(x, y);
		}

		#endregion

		#region Control points

		/// <summary>Control point positions in local coordinates, by index.</summary>
		protected Point[] ControlPoints { get; private set; }

		protected virtual int ControlPointCount { get { return 0; } }

		protected void ResizeControlPoints(int count)
		{
			Point[] cp = ControlPoints;
			Array.Resize(ref cp, count);
			ControlPoints = cp;
		}

		protected virtual void CalcControlPoints() { }

		public virtual ControlPointId GetControlPointId(int index)
		{
			return (ControlPointId)(index + 1);
		}

		public virtual int GetControlPointIndex(ControlPointId id)
		{
			return (int)id - 1;
		}

		/// <summary>Position of a control point in diagram coordinates.</summary>
		public virtual Point GetControlPointPosition(ControlPointId id)
		{
			int index = GetControlPointIndex(id);
			if (index < 0 || index >= ControlPoints.Length)
				return Center;
			Point[] p = { ControlPoints[index] };
			if (Angle != 0)
				using (var m = new Matrix())
				{
					m.Rotate(Geometry.TenthsOfDegreeToDegrees(Angle));
					m.TransformPoints(p);
				}
			return new Point(X + p[0].X, Y + p[0].Y);
		}

		public virtual bool HasControlPointCapability(ControlPointId controlPointId, ControlPointCapabilities controlPointCapability)
		{
			return false;
		}

		/// <summary>Ids of the control points that have any of the given capabilities.</summary>
		public IEnumerable<ControlPointId> GetControlPointIds(ControlPointCapabilities controlPointCapability)
		{
			var result = new List<ControlPointId>();
			for (int i = 0; i < ControlPointCount; i++)
			{
				ControlPointId id = GetControlPointId(i);
				if (HasControlPointCapability(id, controlPointCapability))
					result.Add(id);
			}
			return result;
		}

		protected virtual bool IsConnectionPointEnabled(ControlPointId pointId)
		{
			return true;
		}

		/// <summary>Where a line coming from (startX, startY) meets the shape.</summary>
		public virtual Point CalculateConnectionFoot(int startX, int startY)
		{
			return Center;
		}

		#endregion

		#region Connections

		/// <summary>Connects own point to the other shape's point; both shapes record the connection.</summary>
		public virtual void Connect(ControlPointId ownPointId, Shape otherShape, ControlPointId otherPointId)
		{
			if (otherShape == null) throw new ArgumentNullException("otherShape");
			if (GetConnectionInfos(ownPointId, otherShape).Any(c => c.OtherPointId == otherPointId))
				return;
			connections.Add(new ShapeConnectionInfo(ownPointId, otherShape, otherPointId));
			otherShape.connections.Add(new ShapeConnectionInfo(otherPointId, this, ownPointId));
			Invalidate();
		}

		/// <summary>Removes a connection (as seen from this shape) on both sides and from the repository.</summary>
		public void DeleteConnection(ShapeConnectionInfo connection, IRepository repository)
		{
			if (connection.IsEmpty) return;
			connections.RemoveAll(c => c.OwnPointId == connection.OwnPointId && c.OtherShape == connection.OtherShape && c.OtherPointId == connection.OtherPointId);
			connection.OtherShape.connections.RemoveAll(c => c.OwnPointId == connection.OtherPointId && c.OtherShape == this && c.OtherPointId == connection.OwnPointId);
			if (repository != null)
				repository.DeleteConnection(this, connection.OwnPointId, connection.OtherShape, connection.OtherPointId);
			Invalidate();
		}

		/// <summary>
		/// Connections at the given own point (Any or int.MaxValue: at every point), with the given
		/// other shape (null: with any shape).
		/// </summary>
		public IEnumerable<ShapeConnectionInfo> GetConnectionInfos(ControlPointId ownPointId = ControlPointId.Any, Shape otherShape = null)
		{
			bool anyPoint = ownPointId == ControlPointId.Any || (int)ownPointId == int.MaxValue;
			return connections.Where(c => (anyPoint || c.OwnPointId == ownPointId) && (otherShape == null || c.OtherShape == otherShape)).ToArray();
		}

		public IEnumerable<ShapeConnectionInfo> GetConnectionInfos(int ownPointId, Shape otherShape)
		{
			return GetConnectionInfos((ControlPointId)ownPointId, otherShape);
		}

		public ShapeConnectionInfo GetConnectionInfo(ControlPointId ownPointId, Shape otherShape = null)
		{
			foreach (var c in GetConnectionInfos(ownPointId, otherShape))
				return c;
			return ShapeConnectionInfo.Empty;
		}

		public bool IsConnectedEx(ControlPointId pointId)
		{
			return GetConnectionInfos(pointId).Any();
		}

		#endregion

		#region Copying and loading

		public abstract Shape Clone();

		public virtual void CopyFrom(Shape source)
		{
			if (source == null) throw new ArgumentNullException("source");
			x = source.X;
			y = source.Y;
			Angle = source.Angle;
			LineStyle = source.LineStyle;
			InvalidateDrawCache();
		}

		protected internal virtual void InitializeToDefault(IStyleSet styleSet)
		{
			LineStyle = styleSet.LineStyles.Normal;
		}

		protected internal virtual void LoadFieldsCore(IRepositoryReader reader, int version)
		{
			X = reader.ReadInt32();
			Y = reader.ReadInt32();
			Angle = reader.ReadInt32();
		}

		#endregion

		public override string ToString()
		{
			return (Type != null ? Type.Name : GetType().Name) + " (" + X + ", " + Y + ")";
		}
	}

	/// <summary>A preset shape that tools create new shapes from.</summary>
	public class Template
	{
		public Template(string name, Shape shape)
		{
			Name = name;
			Shape = shape;
		}

		public string Name { get; set; }

		public Shape Shape { get; private set; }

		public Shape CreateShape()
		{
			return Shape.Type.CreateInstance(this);
		}
	}

}

namespace OBDETO.Diagram.Advanced
{
	/// <summary>Shapes with a z-order; BottomUp lists them from the lowest to the highest.</summary>
	public class ShapeCollection : ICollection<Shape>
	{
		private readonly List<Shape> shapes;
		private readonly Dictionary<Shape, int> zOrders = new Dictionary<Shape, int>();
		private readonly Diagram owner;

		public ShapeCollection() : this(-1) { }

		public ShapeCollection(int capacity)
		{
			shapes = capacity > 0 ? new List<Shape>(capacity) : new List<Shape>();
		}

		internal ShapeCollection(Diagram owner) : this(-1)
		{
			this.owner = owner;
		}

		public int Count { get { return shapes.Count; } }

		public bool IsReadOnly { get { return false; } }

		public IEnumerable<Shape> BottomUp
		{
			get { return shapes.Select((s, i) => new { s, i }).OrderBy(o => zOrders[o.s]).ThenBy(o => o.i).Select(o => o.s).ToArray(); }
		}

		public IEnumerable<Shape> TopDown
		{
			get { return BottomUp.Reverse().ToArray(); }
		}

		public void Add(Shape shape)
		{
			Add(shape, zOrders.Count == 0 ? 1 : zOrders.Values.Max() + 1);
		}

		public void Add(Shape shape, int zOrder)
		{
			if (shape == null) throw new ArgumentNullException("shape");
			if (zOrders.ContainsKey(shape)) return;
			shapes.Add(shape);
			zOrders.Add(shape, zOrder);
			if (owner != null)
			{
				shape.OwnerDiagram = owner;
				owner.NotifyChanged();
			}
		}

		public bool Remove(Shape shape)
		{
			if (shape == null || !zOrders.Remove(shape)) return false;
			shapes.Remove(shape);
			if (owner != null)
			{
				if (shape.OwnerDiagram == owner) shape.OwnerDiagram = null;
				owner.NotifyChanged();
			}
			return true;
		}

		public void Clear()
		{
			foreach (var s in shapes.ToArray())
				Remove(s);
		}

		public bool Contains(Shape shape)
		{
			return shape != null && zOrders.ContainsKey(shape);
		}

		public void CopyTo(Shape[] array, int arrayIndex)
		{
			shapes.CopyTo(array, arrayIndex);
		}

		public IEnumerator<Shape> GetEnumerator()
		{
			return shapes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
