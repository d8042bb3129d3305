// Stand-in for the diagramming library (OBDETO.Diagram / .Controllers): tools, and the controllers
// that tie a project, its tool box and a property grid to a display. Written from the callers in 022.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using OBDETO.Diagram.Advanced;

namespace OBDETO.Diagram.Controllers
{
	/// <summary>A tool of the tool box.</summary>
	public abstract class Tool
	{
		public string Title { get; set; }
		public string Description { get; set; }
		/// <summary>Whether the tool stays selected after it was used once.</summary>
		public bool MultiUseByDefault { get; set; }
	}

	/// <summary>A tool that puts copies of a template's shape onto the diagram.</summary>
	public class TemplateTool : Tool
	{
		public TemplateTool(Template template)
		{
			if (template == null) throw new ArgumentNullException("template");
			Template = template;
			Title = template.Name;
		}

		public Template Template { get; private set; }
	}

	public enum ControlPointShape { Circle, Square, Diamond, Triangle, Hexagon, RoundedRectangle }

	public enum NonEditableDisplayMode { Default, ReadOnly, Hidden }

	public class DiagramPresenterShapeEventArgs : EventArgs
	{
		public DiagramPresenterShapeEventArgs(Shape shape) { Shape = shape; }
		public Shape Shape { get; private set; }
	}

	public class DiagramPresenterShapeClickEventArgs : DiagramPresenterShapeEventArgs
	{
		public DiagramPresenterShapeClickEventArgs(Shape shape) : base(shape) { }
	}

	public class DiagramPresenterShapesEventArgs : EventArgs
	{
		/// <summary>How inserted shapes came: copied within the diagram, or pasted from outside.</summary>
		public enum ePasteTypes { Copy, Paste }

		/// <param name="pasteType">null when the user placed the shapes with a tool.</param>
		public DiagramPresenterShapesEventArgs(IEnumerable<Shape> shapes, ePasteTypes? pasteType)
		{
			Shapes = shapes.ToArray();
			PasteType = pasteType;
		}

		public IEnumerable<Shape> Shapes { get; private set; }
		public ePasteTypes? PasteType { get; private set; }
	}

	/// <summary>Holds the project the displays work on and the tool currently chosen.</summary>
	public class DiagramSetController : Component
	{
		private Project project;
		private Tool activeTool;

		public Project Project
		{
			get { return project; }
			set
			{
				if (project == value) return;
				if (project != null) project.Opened -= OnProjectOpened;
				project = value;
				if (project != null) project.Opened += OnProjectOpened;
				var h = ProjectChanged;
				if (h != null) h(this, EventArgs.Empty);
			}
		}

		public Tool ActiveTool
		{
			get { return activeTool; }
			set { if (activeTool != value) { activeTool = value; var h = ActiveToolChanged; if (h != null) h(this, EventArgs.Empty); } }
		}

		public event EventHandler ActiveToolChanged;

		/// <summary>Raised when another project is set or the project is opened.</summary>
		public event EventHandler ProjectChanged;

		private void OnProjectOpened(object sender, EventArgs e)
		{
			var h = ProjectChanged;
			if (h != null) h(this, EventArgs.Empty);
		}
	}

	/// <summary>The tool box: one template tool per shape type of the open project.</summary>
	public class ToolSetController : Component
	{
		private DiagramSetController diagramSetController;
		private readonly List<Tool> tools = new List<Tool>();

		public DiagramSetController DiagramSetController
		{
			get { return diagramSetController; }
			set
			{
				if (diagramSetController == value) return;
				if (diagramSetController != null) diagramSetController.ProjectChanged -= OnProjectChanged;
				diagramSetController = value;
				if (diagramSetController != null) diagramSetController.ProjectChanged += OnProjectChanged;
				RebuildTools();
			}
		}

		public IEnumerable<Tool> Tools { get { return tools; } }

		public void SelectTool(Tool tool)
		{
			if (diagramSetController != null) diagramSetController.ActiveTool = tool;
		}

		public event EventHandler ToolsChanged;

		private void OnProjectChanged(object sender, EventArgs e)
		{
			RebuildTools();
		}

		private void RebuildTools()
		{
			tools.Clear();
			Project project = diagramSetController != null ? diagramSetController.Project : null;
			if (project != null && project.IsOpen)
			{
				foreach (ShapeType type in project.ShapeTypes)
				{
					Shape shape = type.CreateInstance();
					tools.Add(new TemplateTool(new Template(type.Name, shape)) { Description = type.FullName });
				}
			}
			var h = ToolsChanged;
			if (h != null) h(this, EventArgs.Empty);
		}
	}

	/// <summary>Hands the objects selected in a display to the property presenters.</summary>
	public class PropertyController : Component
	{
		public Project Project { get; set; }

		public NonEditableDisplayMode PropertyDisplayMode { get; set; }

		public object SelectedObject { get; private set; }

		public event EventHandler SelectedObjectChanged;

		public void SetObject(object obj)
		{
			if (SelectedObject == obj) return;
			SelectedObject = obj;
			var h = SelectedObjectChanged;
			if (h != null) h(this, EventArgs.Empty);
		}
	}
}
