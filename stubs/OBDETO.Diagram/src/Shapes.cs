// Stand-in for the diagramming library (OBDETO.Diagram / .Advanced): shape types and their
// registration, and the base classes of closed (RectangleBase) and line shapes (LineShapeBase,
// CircularArcBase). Written from the callers in 021/022/007.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OBDETO.Diagram.Advanced;

namespace OBDETO.Diagram
{
	/// <summary>What a shape library's initializer registers itself and its shape types with.</summary>
	public interface IRegistrar
	{
		void RegisterLibrary(string name, int preferredRepositoryVersion);
		void RegisterShapeType(ShapeType shapeType);
	}
}

namespace OBDETO.Diagram.Advanced
{
	public delegate Shape CreateShapeDelegate(ShapeType shapeType, Template template);

	public delegate IEnumerable<EntityPropertyDefinition> GetPropertyDefinitionsDelegate(int version);

	/// <summary>A kind of shape of a library: its name and the factory that makes its shapes.</summary>
	public class ShapeType
	{
		private readonly CreateShapeDelegate createShapeDelegate;
		private readonly GetPropertyDefinitionsDelegate getPropertyDefinitionsDelegate;

		public ShapeType(string name, string libraryName, string categoryTitle, CreateShapeDelegate createShapeDelegate, GetPropertyDefinitionsDelegate getPropertyDefinitionsDelegate)
		{
			if (name == null) throw new ArgumentNullException("name");
			if (createShapeDelegate == null) throw new ArgumentNullException("createShapeDelegate");
			Name = name;
			LibraryName = libraryName;
			CategoryTitle = categoryTitle;
			this.createShapeDelegate = createShapeDelegate;
			this.getPropertyDefinitionsDelegate = getPropertyDefinitionsDelegate;
		}

		public string Name { get; private set; }
		public string LibraryName { get; private set; }
		public string CategoryTitle { get; private set; }
		public string FullName { get { return string.IsNullOrEmpty(LibraryName) ? Name : LibraryName + "." + Name; } }

		/// <summary>The styles new shapes are initialised with; set by the project the type is registered with.</summary>
		public IStyleSet StyleSet { get; internal set; }

		/// <summary>A new shape with the default look of its type.</summary>
		public Shape CreateInstance()
		{
			Shape shape = createShapeDelegate(this, null);
			shape.InitializeToDefault(StyleSet ?? OBDETO.Diagram.Advanced.StyleSet.Default);
			return shape;
		}

		/// <summary>A new shape that copies the template's shape.</summary>
		public Shape CreateInstance(Template template)
		{
			if (template == null) return CreateInstance();
			Shape shape = createShapeDelegate(this, template);
			shape.CopyFrom(template.Shape);
			return shape;
		}

		public IEnumerable<EntityPropertyDefinition> GetPropertyDefinitions(int version)
		{
			return getPropertyDefinitionsDelegate != null ? getPropertyDefinitionsDelegate(version) : Enumerable.Empty<EntityPropertyDefinition>();
		}

		public override string ToString() { return FullName; }
	}

	public interface IReadOnlyShapeTypeCollection : IEnumerable<ShapeType>
	{
		int Count { get; }
		/// <summary>The type of that name (plain or library-qualified); KeyNotFoundException when absent.</summary>
		ShapeType this[string shapeTypeName] { get; }
	}

	public class ShapeTypeCollection : IReadOnlyShapeTypeCollection
	{
		private readonly List<ShapeType> types = new List<ShapeType>();

		public int Count { get { return types.Count; } }

		public ShapeType this[string shapeTypeName]
		{
			get
			{
				var t = Find(shapeTypeName);
				if (t == null) throw new KeyNotFoundException(string.Format("Shape type '{0}' is not registered.", shapeTypeName));
				return t;
			}
		}

		internal void Add(ShapeType shapeType)
		{
			if (Find(shapeType.FullName) == null)
				types.Add(shapeType);
		}

		private ShapeType Find(string name)
		{
			return types.FirstOrDefault(t => t.FullName == name) ?? types.FirstOrDefault(t => t.Name == name);
		}

		public IEnumerator<ShapeType> GetEnumerator() { return types.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// A shape with a rectangular body of Width x Height around its centre (X, Y). Control points
	/// 1..8 lie on the edges, 9 (Reference) at the centre.
	/// </summary>
	public abstract class RectangleBase : Shape
	{
		private int width = 40, height = 40;

		protected internal RectangleBase(ShapeType shapeType, Template template) : base(shapeType, template)
		{
			ResizeControlPoints(ControlPointCount);
		}

		public int Width
		{
			get { return width; }
			set { if (width != value) { width = value; CalcControlPoints(); InvalidateDrawCache(); Invalidate(); } }
		}

		public int Height
		{
			get { return height; }
			set { if (height != value) { height = value; CalcControlPoints(); InvalidateDrawCache(); Invalidate(); } }
		}

		public IFillStyle FillStyle { get; set; }

		protected override int ControlPointCount { get { return 9; } }

		private Rectangle LocalBounds
		{
			get { return new Rectangle((int)Math.Round(-width / 2f), (int)Math.Round(-height / 2f), width, height); }
		}

		protected override void CalcControlPoints()
		{
			if (ControlPoints.Length < 9)
				ResizeControlPoints(Math.Max(9, ControlPointCount));
			Rectangle r = LocalBounds;
			int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
			// Index = id - 1, see ControlPointId.
			ControlPoints[0] = new Point(r.Left, cy);      // LeftCenter
			ControlPoints[1] = new Point(cx, r.Bottom);    // CenterBottom
			ControlPoints[2] = new Point(r.Right, r.Top);  // RightTop
			ControlPoints[3] = new Point(r.Left, r.Top);   // LeftTop
			ControlPoints[4] = new Point(r.Right, cy);     // RightCenter
			ControlPoints[5] = new Point(r.Left, r.Bottom); // LeftBottom
			ControlPoints[6] = new Point(r.Right, r.Bottom); // RightBottom
			ControlPoints[7] = new Point(cx, r.Top);       // CenterTop
			ControlPoints[8] = Point.Empty;                // Reference
		}

		protected override bool CalculatePath()
		{
			Path.Reset();
			Path.AddRectangle(LocalBounds);
			return true;
		}

		protected override Rectangle CalculateBoundingRectangle(bool tight)
		{
			Rectangle r = LocalBounds;
			r.Offset(X, Y);
			if (!tight) r.Inflate(2, 2);
			return r;
		}

		public override void Draw(Graphics graphics)
		{
			if (graphics == null) throw new ArgumentNullException("graphics");
			DrawPath(graphics, LineStyle, FillStyle);
			DrawCaption(graphics);
		}

		public override bool HasControlPointCapability(ControlPointId controlPointId, ControlPointCapabilities controlPointCapability)
		{
			if (controlPointId == ControlPointId.Reference)
				return (controlPointCapability & (ControlPointCapabilities.Rotate | ControlPointCapabilities.Reference)) != 0;
			int index = GetControlPointIndex(controlPointId);
			if (index < 0 || index >= ControlPointCount)
				return false;
			if (index < 8 && (controlPointCapability & ControlPointCapabilities.Resize) != 0)
				return true;
			return (controlPointCapability & ControlPointCapabilities.Connect) != 0 && IsConnectionPointEnabled(controlPointId);
		}

		public override Point CalculateConnectionFoot(int startX, int startY)
		{
			Rectangle r = GetBoundingRectangle(true);
			Point[] outline = { new Point(r.Left, r.Top), new Point(r.Right, r.Top), new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom) };
			Point foot = Center;
			float best = float.MaxValue;
			foreach (Point p in Geometry.IntersectPolygonLine(outline, startX, startY, X, Y, true))
			{
				float d = Geometry.DistancePointPoint(p.X, p.Y, startX, startY);
				if (d < best) { best = d; foot = p; }
			}
			return foot;
		}

		public override void CopyFrom(Shape source)
		{
			base.CopyFrom(source);
			var rect = source as RectangleBase;
			if (rect != null)
			{
				width = rect.width;
				height = rect.height;
				FillStyle = rect.FillStyle;
				CalcControlPoints();
			}
		}

		protected internal override void InitializeToDefault(IStyleSet styleSet)
		{
			base.InitializeToDefault(styleSet);
			FillStyle = styleSet.FillStyles.White;
			CalcControlPoints();
		}

		protected internal override void LoadFieldsCore(IRepositoryReader reader, int version)
		{
			base.LoadFieldsCore(reader, version);
			Width = reader.ReadInt32();
			Height = reader.ReadInt32();
		}

		public static IEnumerable<EntityPropertyDefinition> GetPropertyDefinitions(int version)
		{
			foreach (var name in new[] { "X", "Y", "Angle", "Width", "Height" })
				yield return new EntityPropertyDefinition(name);
		}
	}

	/// <summary>
	/// A line through a list of vertices (diagram coordinates). Its ends (FirstVertex, LastVertex)
	/// glue to control points of other shapes and follow them; inner vertices have ids 1, 2, ...
	/// </summary>
	public abstract class LineShapeBase : Shape, ILinearShape
	{
		private List<Point> vertices = new List<Point> { new Point(0, 0), new Point(40, 0) };
		private bool following;

		protected internal LineShapeBase(ShapeType shapeType, Template template) : base(shapeType, template) { }

		protected ICapStyle StartCapStyleInternal { get; set; }

		protected ICapStyle EndCapStyleInternal { get; set; }

		/// <summary>A line's position is that of its first vertex; moving it moves every vertex.</summary>
		public override int X
		{
			get { return vertices[0].X; }
			set { MoveBy(value - vertices[0].X, 0); }
		}

		public override int Y
		{
			get { return vertices[0].Y; }
			set { MoveBy(0, value - vertices[0].Y); }
		}

		private void MoveBy(int dx, int dy)
		{
			if (dx == 0 && dy == 0) return;
			for (int i = 0; i < vertices.Count; i++)
				vertices[i] = new Point(vertices[i].X + dx, vertices[i].Y + dy);
			Invalidate();
		}

		protected override int ControlPointCount { get { return vertices.Count; } }

		public override ControlPointId GetControlPointId(int index)
		{
			if (index == 0) return ControlPointId.FirstVertex;
			if (index == vertices.Count - 1) return ControlPointId.LastVertex;
			return (ControlPointId)index;
		}

		public override int GetControlPointIndex(ControlPointId id)
		{
			if (id == ControlPointId.FirstVertex) return 0;
			if (id == ControlPointId.LastVertex) return vertices.Count - 1;
			return (int)id;
		}

		public override Point GetControlPointPosition(ControlPointId id)
		{
			FollowGluedShapes();
			int index = GetControlPointIndex(id);
			return index >= 0 && index < vertices.Count ? vertices[index] : vertices[0];
		}

		/// <summary>The vertex positions, first to last, in diagram coordinates.</summary>
		public Point[] GetVertices()
		{
			FollowGluedShapes();
			return vertices.ToArray();
		}

		/// <summary>Inserts a vertex before the last one.</summary>
		public ControlPointId AddVertex(int x, int y)
		{
			vertices.Insert(vertices.Count - 1, new Point(x, y));
			Invalidate();
			return (ControlPointId)(vertices.Count - 2);
		}

		/// <summary>Moves a vertex; a glued end moves back onto its shape at the next draw.</summary>
		public void MoveVertex(ControlPointId id, int x, int y)
		{
			int index = GetControlPointIndex(id);
			if (index >= 0 && index < vertices.Count)
			{
				vertices[index] = new Point(x, y);
				Invalidate();
			}
		}

		public override void Connect(ControlPointId ownPointId, Shape otherShape, ControlPointId otherPointId)
		{
			base.Connect(ownPointId, otherShape, otherPointId);
			FollowGluedShapes();
		}

		/// <summary>Puts each glued end on the control point it is connected to.</summary>
		private void FollowGluedShapes()
		{
			if (following) return;
			following = true;
			try
			{
				foreach (var c in GetConnectionInfos())
				{
					if (c.OwnPointId == ControlPointId.FirstVertex || c.OwnPointId == ControlPointId.LastVertex)
						vertices[GetControlPointIndex(c.OwnPointId)] = c.OtherShape.GetControlPointPosition(c.OtherPointId);
				}
			}
			finally { following = false; }
		}

		public override void Draw(Graphics graphics)
		{
			if (graphics == null) throw new ArgumentNullException("graphics");
			FollowGluedShapes();
			ILineStyle style = HasErrors && ShowErrors ? OBDETO.Diagram.Advanced.StyleSet.Default.LineStyles.Red : LineStyle;
			graphics.DrawLines(ToolCache.GetPen(style, StartCapStyleInternal, EndCapStyleInternal), vertices.ToArray());
		}

		protected override Rectangle CalculateBoundingRectangle(bool tight)
		{
			FollowGluedShapes();
			int l = vertices.Min(p => p.X), t = vertices.Min(p => p.Y), r = vertices.Max(p => p.X), b = vertices.Max(p => p.Y);
			var rect = Rectangle.FromLTRB(l, t, r, b);
			if (!tight) rect.Inflate(2, 2);
			return rect;
		}

		/// <summary>True within 3 pixels of a segment.</summary>
		public override bool ContainsPoint(int x, int y)
		{
			Point[] v = GetVertices();
			for (int i = 0; i + 1 < v.Length; i++)
			{
				double dx = v[i + 1].X - v[i].X, dy = v[i + 1].Y - v[i].Y, len2 = dx * dx + dy * dy;
				double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - v[i].X) * dx + (y - v[i].Y) * dy) / len2));
				double px = v[i].X + t * dx - x, py = v[i].Y + t * dy - y;
				if (px * px + py * py <= 9) return true;
			}
			return false;
		}

		public override bool HasControlPointCapability(ControlPointId controlPointId, ControlPointCapabilities controlPointCapability)
		{
			if (controlPointId == ControlPointId.FirstVertex || controlPointId == ControlPointId.LastVertex)
				return (controlPointCapability & (ControlPointCapabilities.Glue | ControlPointCapabilities.Resize)) != 0;
			int index = GetControlPointIndex(controlPointId);
			return index > 0 && index < vertices.Count - 1 && (controlPointCapability & ControlPointCapabilities.Resize) != 0;
		}

		public override void CopyFrom(Shape source)
		{
			base.CopyFrom(source);
			var line = source as LineShapeBase;
			if (line != null)
			{
				vertices = new List<Point>(line.vertices);
				StartCapStyleInternal = line.StartCapStyleInternal;
				EndCapStyleInternal = line.EndCapStyleInternal;
			}
		}

		protected internal override void LoadFieldsCore(IRepositoryReader reader, int version)
		{
			int count = reader.ReadInt32();
			var v = new List<Point>();
			for (int i = 0; i < count; i++)
				v.Add(new Point(reader.ReadInt32(), reader.ReadInt32()));
			if (v.Count >= 2) vertices = v;
		}

		public static IEnumerable<EntityPropertyDefinition> GetPropertyDefinitions(int version)
		{
			foreach (var name in new[] { "Vertices", "StartCapStyle", "EndCapStyle" })
				yield return new EntityPropertyDefinition(name);
		}
	}

	/// <summary>An arc through its vertices; the stand-in draws it as straight segments between them.</summary>
	public abstract class CircularArcBase : LineShapeBase
	{
		protected internal CircularArcBase(ShapeType shapeType, Template template) : base(shapeType, template) { }
	}
}
