// Stand-in for the diagramming library (OBDETO.Diagram.UI): the display control, which paints a
// diagram's shapes with GDI+ and lets the user place, select, move, connect, copy/paste and delete
// shapes in a plain way, and the presenters of the tool box and of the property grid.
// Written from the callers in 022.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using OBDETO.Diagram.Advanced;
using OBDETO.Diagram.Commands;
using OBDETO.Diagram.Controllers;

namespace OBDETO.Diagram.UI
{
	public delegate string ShapesToXmlDelegate(IEnumerable<Shape> shapes);

	public delegate IEnumerable<Shape> ShapesFromXmlDelegate(string xml, Diagram diagram, IReadOnlyShapeTypeCollection shapeTypes);

	[ToolboxItem(true)]
	public class Display : ScrollableControl
	{
		private Diagram diagram;
		private int zoomLevel = 100;
		private Shape selectedShape;
		// dragging a shape
		private Shape dragShape;
		private Point dragStart, dragOrigin;
		private bool dragMoved;
		// drawing a new line, or moving the end of a selected line
		private bool drawingLine;
		private LineShapeBase movingEndLine;
		private ControlPointId movingEndId;
		private Point lineStart, lineEnd;
		private readonly ContextMenuStrip shapeMenu = new ContextMenuStrip();

		public Display()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
			BackColor = Color.White;
			BackColorGradient = Color.White;
			GridColor = Color.Gainsboro;
			GridSize = 20;
			GripSize = 3;
			SnapDistance = 5;
			SelectionHilightColor = Color.Firebrick;
			SelectionNormalColor = Color.DarkBlue;
			SelectionInactiveColor = Color.Gray;
			SelectionInteriorColor = Color.LightBlue;
			ToolPreviewColor = Color.SteelBlue;
			ToolPreviewBackColor = Color.LightSteelBlue;
			var properties = new ToolStripMenuItem("Properties");
			properties.Click += (s, e) => { if (selectedShape != null) Raise(ShapePropertiesClick, new DiagramPresenterShapeEventArgs(selectedShape)); };
			shapeMenu.Items.Add(properties);
		}

		#region Settings (set by the designer)

		public Color BackColorGradient { get; set; }
		public Color GridColor { get; set; }
		public int GridSize { get; set; }
		public int GripSize { get; set; }
		public int SnapDistance { get; set; }
		public bool SnapToGrid { get; set; }
		public bool HideDeniedMenuItems { get; set; }
		public ControlPointShape ConnectionPointShape { get; set; }
		public Color SelectionHilightColor { get; set; }
		public Color SelectionInactiveColor { get; set; }
		public Color SelectionInteriorColor { get; set; }
		public Color SelectionNormalColor { get; set; }
		public Color ToolPreviewBackColor { get; set; }
		public Color ToolPreviewColor { get; set; }
		/// <summary>When set, a right click on a shape offers "Properties" (raises ShapePropertiesClick).</summary>
		public bool OBDETO_Mode { get; set; }
		/// <summary>Turns shapes into clipboard text (Ctrl+C); null: no copying.</summary>
		public ShapesToXmlDelegate ShapesToXml { get; set; }
		/// <summary>Turns clipboard text into shapes to paste (Ctrl+V); null: no pasting.</summary>
		public ShapesFromXmlDelegate ShapesFromXml { get; set; }
		public DiagramSetController DiagramSetController { get; set; }
		public PropertyController PropertyController { get; set; }

		#endregion

		public event EventHandler<DiagramPresenterShapeClickEventArgs> ShapeDoubleClick;
		public event EventHandler<DiagramPresenterShapesEventArgs> ShapesInserted;
		public event EventHandler<DiagramPresenterShapesEventArgs> ShapesRemoved;
		public event EventHandler<DiagramPresenterShapeEventArgs> ShapeMoved;
		public event EventHandler<DiagramPresenterShapeEventArgs> ShapePropertiesClick;

		public Project Project { get { return DiagramSetController != null ? DiagramSetController.Project : null; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Diagram Diagram
		{
			get { return diagram; }
			set
			{
				if (diagram == value) return;
				if (diagram != null) diagram.Changed -= OnDiagramChanged;
				diagram = value;
				if (diagram != null) diagram.Changed += OnDiagramChanged;
				Select(null);
				UpdateScrollSize();
				Invalidate();
			}
		}

		[Browsable(false)]
		public Shape SelectedShape { get { return selectedShape; } }

		/// <summary>Zoom in percent (at least 10).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ZoomLevel
		{
			get { return zoomLevel; }
			set
			{
				int z = Math.Max(10, value);
				if (z == zoomLevel) return;
				zoomLevel = z;
				UpdateScrollSize();
				Invalidate();
			}
		}

		/// <summary>A new diagram of the project, shown in the display.</summary>
		public void CreateDiagram(string name)
		{
			var d = new Diagram(name);
			if (Project != null && Project.Repository != null)
				Project.Repository.Insert(d);
			Diagram = d;
		}

		/// <summary>Zooms and scrolls so that the rectangle (diagram coordinates) is in view.</summary>
		public void EnsureVisible(Rectangle rectangle)
		{
			if (rectangle.Width <= 0 || rectangle.Height <= 0 || ClientSize.Width <= 0 || ClientSize.Height <= 0) return;
			rectangle.Inflate(GridSize, GridSize);
			float z = Math.Min(ClientSize.Width / (float)rectangle.Width, ClientSize.Height / (float)rectangle.Height);
			ZoomLevel = Math.Min(100, (int)(z * 100));
			float f = zoomLevel / 100f;
			AutoScrollPosition = new Point((int)(Math.Max(0, rectangle.X) * f), (int)(Math.Max(0, rectangle.Y) * f));
			Invalidate();
		}

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			using (var back = new LinearGradientBrush(new Rectangle(0, 0, Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height)), BackColor, BackColorGradient, LinearGradientMode.Vertical))
				g.FillRectangle(back, ClientRectangle);
			if (diagram == null) return;

			float f = zoomLevel / 100f;
			g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			g.ScaleTransform(f, f);
			var area = new Rectangle(0, 0, Math.Max(1, diagram.Width), Math.Max(1, diagram.Height));
			using (var back = new LinearGradientBrush(area, diagram.BackgroundColor, diagram.BackgroundGradientColor, LinearGradientMode.Vertical))
				g.FillRectangle(back, area);
			if (SnapToGrid && GridSize > 0)
				using (var pen = new Pen(GridColor))
				{
					for (int x = 0; x <= area.Width; x += GridSize) g.DrawLine(pen, x, 0, x, area.Height);
					for (int y = 0; y <= area.Height; y += GridSize) g.DrawLine(pen, 0, y, area.Width, y);
				}

			GdiHelpers.ApplyGraphicsSettings(g, RenderingQuality.MediumPictureQuality);
			foreach (Shape shape in diagram.Shapes.BottomUp)
				shape.Draw(g);

			if (selectedShape != null)
				using (var pen = new Pen(Focused ? SelectionHilightColor : SelectionInactiveColor) { DashStyle = DashStyle.Dash })
					g.DrawRectangle(pen, selectedShape.GetBoundingRectangle(false));

			if (drawingLine || movingEndLine != null)
			{
				foreach (Shape shape in diagram.Shapes)
					foreach (ControlPointId id in shape.GetControlPointIds(ControlPointCapabilities.Connect))
					{
						Point p = shape.GetControlPointPosition(id);
						using (var b = new SolidBrush(ToolPreviewColor))
							g.FillRectangle(b, p.X - GripSize, p.Y - GripSize, GripSize * 2, GripSize * 2);
					}
				if (drawingLine)
					using (var pen = new Pen(ToolPreviewColor, 2))
						g.DrawLine(pen, lineStart, lineEnd);
			}
		}

		private void OnDiagramChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		private void UpdateScrollSize()
		{
			float f = zoomLevel / 100f;
			AutoScrollMinSize = diagram == null ? Size.Empty : new Size((int)(diagram.Width * f), (int)(diagram.Height * f));
		}

		#endregion

		#region Editing

		private bool IsGranted(Permission permission)
		{
			return Project == null || Project.SecurityManager == null || Project.SecurityManager.IsGranted(permission);
		}

		private Point ToDiagram(Point client)
		{
			float f = zoomLevel / 100f;
			return new Point((int)Math.Round((client.X - AutoScrollPosition.X) / f), (int)Math.Round((client.Y - AutoScrollPosition.Y) / f));
		}

		private int Snap(int v)
		{
			return SnapToGrid && GridSize > 0 ? (int)Math.Round(v / (double)GridSize) * GridSize : v;
		}

		private Shape FindShape(Point p)
		{
			return diagram == null ? null : diagram.Shapes.TopDown.FirstOrDefault(s => s.ContainsPoint(p.X, p.Y));
		}

		/// <summary>The connection point nearest to p within the snap distance (grip size at least).</summary>
		private bool FindConnectionPoint(Point p, Shape except, out Shape shape, out ControlPointId pointId)
		{
			shape = null;
			pointId = ControlPointId.None;
			if (diagram == null) return false;
			float best = Math.Max(SnapDistance, GripSize) + 1;
			foreach (Shape s in diagram.Shapes)
			{
				if (s == except || s is LineShapeBase) continue;
				foreach (ControlPointId id in s.GetControlPointIds(ControlPointCapabilities.Connect))
				{
					Point cp = s.GetControlPointPosition(id);
					float d = Geometry.DistancePointPoint(cp.X, cp.Y, p.X, p.Y);
					if (d < best) { best = d; shape = s; pointId = id; }
				}
			}
			return shape != null;
		}

		private void Select(Shape shape)
		{
			selectedShape = shape;
			if (PropertyController != null) PropertyController.SetObject(shape);
			Invalidate();
		}

		private void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
		{
			if (handler != null) handler(this, args);
		}

		private void InsertShapes(IList<Shape> shapes, DiagramPresenterShapesEventArgs.ePasteTypes? pasteType)
		{
			IRepository repository = Project != null ? Project.Repository : null;
			foreach (Shape s in shapes)
			{
				if (repository != null) repository.Insert(s, diagram);
				else diagram.Shapes.Add(s);
			}
			Raise(ShapesInserted, new DiagramPresenterShapesEventArgs(shapes, pasteType));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (diagram == null) return;
			Point p = ToDiagram(e.Location);
			var tool = DiagramSetController != null ? DiagramSetController.ActiveTool as TemplateTool : null;
			if (e.Button == MouseButtons.Left && tool != null && IsGranted(Permission.Insert))
			{
				if (tool.Template.Shape is LineShapeBase)
				{
					Shape s; ControlPointId id;
					lineStart = lineEnd = FindConnectionPoint(p, null, out s, out id) ? s.GetControlPointPosition(id) : p;
					drawingLine = true;
				}
				else
				{
					Shape shape = tool.Template.CreateShape();
					shape.X = Snap(p.X);
					shape.Y = Snap(p.Y);
					if (!tool.MultiUseByDefault) DiagramSetController.ActiveTool = null;
					InsertShapes(new[] { shape }, null);
					Select(shape);
				}
				return;
			}

			// the end of a selected line is picked up to glue it elsewhere
			var line = selectedShape as LineShapeBase;
			if (e.Button == MouseButtons.Left && line != null && IsGranted(Permission.Connect))
				foreach (ControlPointId end in new[] { ControlPointId.FirstVertex, ControlPointId.LastVertex })
				{
					Point v = line.GetControlPointPosition(end);
					if (Geometry.DistancePointPoint(v.X, v.Y, p.X, p.Y) <= Math.Max(GripSize, 3) + 1)
					{
						movingEndLine = line;
						movingEndId = end;
						return;
					}
				}

			Shape hit = FindShape(p);
			Select(hit);
			if (hit != null && e.Button == MouseButtons.Left && IsGranted(Permission.Layout))
			{
				dragShape = hit;
				dragStart = p;
				dragOrigin = hit.Center;
				dragMoved = false;
			}
			if (hit != null && e.Button == MouseButtons.Right && OBDETO_Mode)
				shapeMenu.Show(this, e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Point p = ToDiagram(e.Location);
			if (dragShape != null)
			{
				int x = Snap(dragOrigin.X + p.X - dragStart.X), y = Snap(dragOrigin.Y + p.Y - dragStart.Y);
				if (x != dragShape.X || y != dragShape.Y)
				{
					dragShape.X = x;
					dragShape.Y = y;
					dragMoved = true;
				}
			}
			else if (drawingLine)
			{
				lineEnd = p;
				Invalidate();
			}
			else if (movingEndLine != null)
			{
				movingEndLine.MoveVertex(movingEndId, p.X, p.Y);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Point p = ToDiagram(e.Location);
			if (dragShape != null)
			{
				Shape moved = dragShape;
				dragShape = null;
				if (dragMoved) Raise(ShapeMoved, new DiagramPresenterShapeEventArgs(moved));
			}
			else if (drawingLine)
			{
				drawingLine = false;
				FinishLine(p);
				Invalidate();
			}
			else if (movingEndLine != null)
			{
				LineShapeBase line = movingEndLine;
				movingEndLine = null;
				Shape target; ControlPointId targetId;
				if (FindConnectionPoint(p, line, out target, out targetId) && Project != null)
					Project.History.ExecuteAndAddCommand(new MoveGluePointCommand(line, movingEndId, target, targetId, Project.Repository));
				Invalidate();
			}
		}

		/// <summary>Inserts the new line and glues its ends to the connection points they were drawn from/to.</summary>
		private void FinishLine(Point p)
		{
			var tool = DiagramSetController != null ? DiagramSetController.ActiveTool as TemplateTool : null;
			if (tool == null || Project == null) return;
			Shape endShape; ControlPointId endId;
			if (FindConnectionPoint(p, null, out endShape, out endId)) p = endShape.GetControlPointPosition(endId);
			if (Geometry.DistancePointPoint(lineStart.X, lineStart.Y, p.X, p.Y) < 2) return;

			var line = (LineShapeBase)tool.Template.CreateShape();
			line.MoveVertex(ControlPointId.FirstVertex, lineStart.X, lineStart.Y);
			line.MoveVertex(ControlPointId.LastVertex, p.X, p.Y);
			if (!tool.MultiUseByDefault) DiagramSetController.ActiveTool = null;
			Project.History.ExecuteAndAddCommand(new InsertShapesCommand(this, line));

			Shape startShape; ControlPointId startId;
			var connect = new AggregatedCommand(Project.Repository);
			if (FindConnectionPoint(lineStart, line, out startShape, out startId))
				connect.Add(new ConnectCommand(line, ControlPointId.FirstVertex, startShape, startId, Project.Repository));
			if (endShape != null)
				connect.Add(new ConnectCommand(line, ControlPointId.LastVertex, endShape, endId, Project.Repository));
			if (connect.CommandCount > 0)
				Project.History.ExecuteAndAddCommand(connect);
		}

		/// <summary>Puts a line on the diagram; reverting takes it off again.</summary>
		private class InsertShapesCommand : Command
		{
			private readonly Display display;
			private readonly Shape shape;

			public InsertShapesCommand(Display display, Shape shape) : base(display.Project.Repository)
			{
				this.display = display;
				this.shape = shape;
			}

			public override void Execute()
			{
				display.InsertShapes(new[] { shape }, null);
			}

			public override void Revert()
			{
				display.DeleteShape(shape);
			}
		}

		private void DeleteShape(Shape shape)
		{
			if (selectedShape == shape) Select(null);
			IRepository repository = Project != null ? Project.Repository : null;
			if (repository != null) repository.Delete(shape);
			else diagram.Shapes.Remove(shape);
			Raise(ShapesRemoved, new DiagramPresenterShapesEventArgs(new[] { shape }, null));
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			Shape hit = FindShape(ToDiagram(PointToClient(MousePosition)));
			if (hit != null)
				Raise(ShapeDoubleClick, new DiagramPresenterShapeClickEventArgs(hit));
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if ((ModifierKeys & Keys.Control) != 0)
				ZoomLevel += e.Delta > 0 ? 10 : -10;
			else
				base.OnMouseWheel(e);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return (keyData & Keys.KeyCode) == Keys.Delete || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (diagram == null) return;
			if (e.KeyCode == Keys.Delete && selectedShape != null && IsGranted(Permission.Delete))
			{
				DeleteShape(selectedShape);
			}
			else if (e.Control && e.KeyCode == Keys.C && selectedShape != null && ShapesToXml != null)
			{
				string xml = ShapesToXml(new[] { selectedShape });
				if (!string.IsNullOrEmpty(xml)) Clipboard.SetText(xml);
			}
			else if (e.Control && e.KeyCode == Keys.V && ShapesFromXml != null && Project != null && IsGranted(Permission.Insert) && Clipboard.ContainsText())
			{
				IEnumerable<Shape> shapes = ShapesFromXml(Clipboard.GetText(), diagram, Project.ShapeTypes);
				if (shapes != null)
					InsertShapes(shapes.ToList(), DiagramPresenterShapesEventArgs.ePasteTypes.Paste);
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Diagram = null;
				shapeMenu.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>Shows the tool box's tools in a list view (Tag = tool) and selects the chosen one.</summary>
	public class ToolSetListViewPresenter : Component
	{
		private ListView listView;
		private ToolSetController toolSetController;

		public bool HideDeniedMenuItems { get; set; }
		public bool ShowDefaultContextMenu { get; set; }

		public ListView ListView
		{
			get { return listView; }
			set
			{
				if (listView != null) listView.SelectedIndexChanged -= OnSelectedIndexChanged;
				listView = value;
				if (listView != null) listView.SelectedIndexChanged += OnSelectedIndexChanged;
				Fill();
			}
		}

		public ToolSetController ToolSetController
		{
			get { return toolSetController; }
			set
			{
				if (toolSetController != null) toolSetController.ToolsChanged -= OnToolsChanged;
				toolSetController = value;
				if (toolSetController != null) toolSetController.ToolsChanged += OnToolsChanged;
				Fill();
			}
		}

		private void OnToolsChanged(object sender, EventArgs e)
		{
			Fill();
		}

		private void Fill()
		{
			if (listView == null || toolSetController == null) return;
			listView.BeginUpdate();
			listView.Items.Clear();
			foreach (Tool tool in toolSetController.Tools)
				listView.Items.Add(new ListViewItem(tool.Title) { Tag = tool, ToolTipText = tool.Description });
			listView.EndUpdate();
		}

		private void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			if (toolSetController == null) return;
			Tool tool = listView.SelectedItems.Count > 0 ? listView.SelectedItems[0].Tag as Tool : null;
			toolSetController.SelectTool(tool);
		}
	}

	/// <summary>Shows the object selected in the display in a property grid.</summary>
	public class PropertyPresenter : Component
	{
		private PropertyController propertyController;

		public PropertyGrid PrimaryPropertyGrid { get; set; }
		public PropertyGrid SecondaryPropertyGrid { get; set; }

		public PropertyController PropertyController
		{
			get { return propertyController; }
			set
			{
				if (propertyController != null) propertyController.SelectedObjectChanged -= OnSelectedObjectChanged;
				propertyController = value;
				if (propertyController != null) propertyController.SelectedObjectChanged += OnSelectedObjectChanged;
			}
		}

		private void OnSelectedObjectChanged(object sender, EventArgs e)
		{
			if (PrimaryPropertyGrid != null)
				PrimaryPropertyGrid.SelectedObject = propertyController.SelectedObject;
		}
	}
}
