// Stand-in for the diagramming library (OBDETO.Diagram): diagrams, the project that holds the
// shape type library, the repository the shapes and connections go through, the role-based
// security manager and the command history. Written from the callers in 021/022/007.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using OBDETO.Diagram.Advanced;
using OBDETO.Diagram.Commands;

namespace OBDETO.Diagram
{
	/// <summary>A drawing area holding shapes and the lines between them.</summary>
	public class Diagram
	{
		public Diagram(string name)
		{
			Name = name;
			Width = 1000;
			Height = 1000;
			BackgroundColor = Color.White;
			BackgroundGradientColor = Color.White;
			Shapes = new ShapeCollection(this);
		}

		public string Name { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public Color BackgroundColor { get; set; }
		public Color BackgroundGradientColor { get; set; }

		private bool showErrors;
		/// <summary>Whether shapes draw their error marks.</summary>
		public bool ShowErrors
		{
			get { return showErrors; }
			set { if (showErrors != value) { showErrors = value; NotifyChanged(); } }
		}

		public ShapeCollection Shapes { get; private set; }

		public void Clear()
		{
			Shapes.Clear();
		}

		/// <summary>Raised whenever a shape on the diagram changes, so displays repaint.</summary>
		public event EventHandler Changed;

		internal void NotifyChanged()
		{
			var h = Changed;
			if (h != null) h(this, EventArgs.Empty);
		}

		public override string ToString() { return Name; }
	}

	public class RepositoryShapesEventArgs : EventArgs
	{
		public RepositoryShapesEventArgs(IEnumerable<Shape> shapes, Diagram diagram) { Shapes = shapes.ToArray(); Diagram = diagram; }
		public IEnumerable<Shape> Shapes { get; private set; }
		public Diagram Diagram { get; private set; }
	}

	public class RepositoryShapeConnectionEventArgs : EventArgs
	{
		public RepositoryShapeConnectionEventArgs(Shape connectorShape, ControlPointId gluePointId, Shape targetShape, ControlPointId targetPointId)
		{
			ConnectorShape = connectorShape; GluePointId = gluePointId; TargetShape = targetShape; TargetPointId = targetPointId;
		}
		public Shape ConnectorShape { get; private set; }
		public ControlPointId GluePointId { get; private set; }
		public Shape TargetShape { get; private set; }
		public ControlPointId TargetPointId { get; private set; }
	}

	/// <summary>Where a project's diagrams, shapes and connections are kept.</summary>
	public interface IRepository
	{
		IEnumerable<Diagram> GetDiagrams();
		void Insert(Diagram diagram);
		/// <summary>Puts the shape on the diagram.</summary>
		void Insert(Shape shape, Diagram diagram);
		/// <summary>Takes the shape off its diagram and drops its connections.</summary>
		void Delete(Shape shape);
		/// <summary>Records a connection already made between the two shapes.</summary>
		void InsertConnection(Shape activeShape, ControlPointId gluePointId, Shape passiveShape, ControlPointId connectionPointId);
		/// <summary>Records that a connection between the two shapes was removed.</summary>
		void DeleteConnection(Shape activeShape, ControlPointId gluePointId, Shape passiveShape, ControlPointId connectionPointId);
	}

	/// <summary>Settings of the XML file store. The stand-in keeps the project in memory only.</summary>
	public class XmlStore : Store
	{
		public enum ImageFileLocation { Directory, Embedded }

		public string DirectoryName { get; set; }
		public string FileExtension { get; set; }
		public string DesignFileName { get; set; }
		public string ProjectFilePath { get; set; }
		public ImageFileLocation ImageLocation { get; set; }
	}

	#region Security

	public enum StandardRole { Administrator, SuperUser, Designer, Operator, Guest }

	public interface ISecurityManager
	{
		bool IsGranted(Permission permission);
	}

	/// <summary>Grants by role: Administrator, SuperUser and Designer may do all, Operator may lay out and connect, Guest only look.</summary>
	public class RoleBasedSecurityManager : ISecurityManager
	{
		public RoleBasedSecurityManager() { CurrentRole = StandardRole.Administrator; }

		public StandardRole CurrentRole { get; set; }

		public string CurrentRoleName
		{
			get { return CurrentRole.ToString(); }
			set { CurrentRole = (StandardRole)Enum.Parse(typeof(StandardRole), value, true); }
		}

		public bool IsGranted(Permission permission)
		{
			Permission granted;
			switch (CurrentRole)
			{
				case StandardRole.Guest: granted = Permission.None; break;
				case StandardRole.Operator: granted = Permission.Present | Permission.Layout | Permission.Connect; break;
				default: granted = Permission.All; break;
			}
			return (granted & permission) == permission;
		}
	}

	#endregion

	/// <summary>
	/// Holds the shape type library (registered by the libraries' initializers), the repository
	/// and the history.
	/// </summary>
	public class Project : Component, IRegistrar
	{
		private readonly ShapeTypeCollection shapeTypes = new ShapeTypeCollection();
		private readonly Dictionary<string, int> libraries = new Dictionary<string, int>();
		private readonly List<Assembly> loadedAssemblies = new List<Assembly>();

		public Project()
		{
			LibrarySearchPaths = new List<string>();
			SecurityManager = new RoleBasedSecurityManager();
			History = new History();
		}

		public string Name { get; set; }
		public string Description { get; set; }
		public IList<string> LibrarySearchPaths { get; set; }
		public IRepository Repository { get; set; }
		public ISecurityManager SecurityManager { get; set; }
		public History History { get; private set; }
		public IReadOnlyShapeTypeCollection ShapeTypes { get { return shapeTypes; } }
		public IStyleSet Design { get { return StyleSet.Default; } }
		public bool IsOpen { get; private set; }

		public event EventHandler Opened;

		/// <summary>
		/// Loads a shape library: calls the static Initialize(IRegistrar) of each *LibraryInitializer
		/// class of the assembly, which registers the library and its shape types here.
		/// </summary>
		public void AddLibrary(Assembly assembly, bool unloadOnClose)
		{
			if (assembly == null) throw new ArgumentNullException("assembly");
			if (loadedAssemblies.Contains(assembly)) return;
			var initializers = assembly.GetTypes().Where(t => t.IsClass && t.Name.EndsWith("LibraryInitializer", StringComparison.Ordinal)).ToArray();
			if (initializers.Length == 0)
				throw new ArgumentException(string.Format("Assembly '{0}' holds no shape library initializer.", assembly.GetName().Name), "assembly");
			foreach (var t in initializers)
			{
				var init = t.GetMethod("Initialize", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(IRegistrar) }, null);
				if (init != null)
					init.Invoke(null, new object[] { this });
			}
			loadedAssemblies.Add(assembly);
		}

		/// <summary>Opens a new, empty project (with an in-memory repository unless one was given).</summary>
		public void Create()
		{
			if (Repository == null)
				Repository = new CachedRepository();
			IsOpen = true;
			var h = Opened;
			if (h != null) h(this, EventArgs.Empty);
		}

		void IRegistrar.RegisterLibrary(string name, int preferredRepositoryVersion)
		{
			libraries[name] = preferredRepositoryVersion;
		}

		void IRegistrar.RegisterShapeType(ShapeType shapeType)
		{
			if (shapeType == null) throw new ArgumentNullException("shapeType");
			if (!libraries.ContainsKey(shapeType.LibraryName ?? ""))
				throw new InvalidOperationException(string.Format("Library '{0}' must be registered before its shape types.", shapeType.LibraryName));
			shapeType.StyleSet = Design;
			shapeTypes.Add(shapeType);
		}
	}
}

namespace OBDETO.Diagram.Commands
{
	/// <summary>Executed commands, newest last, that can be undone.</summary>
	public class History
	{
		private readonly List<ICommand> done = new List<ICommand>();

		public event EventHandler<CommandEventArgs> CommandAdded;

		public void ExecuteAndAddCommand(ICommand command)
		{
			command.Execute();
			AddCommand(command);
		}

		public void AddCommand(ICommand command)
		{
			done.Add(command);
			var h = CommandAdded;
			if (h != null) h(this, new CommandEventArgs(command));
		}

		public void Undo()
		{
			Undo(1);
		}

		/// <summary>Reverts the last count commands, newest first.</summary>
		public void Undo(int count)
		{
			for (int i = 0; i < count && done.Count > 0; i++)
			{
				ICommand c = done[done.Count - 1];
				done.RemoveAt(done.Count - 1);
				c.Revert();
			}
		}
	}
}

namespace OBDETO.Diagram.Advanced
{
	/// <summary>Base of the stores a repository can be given.</summary>
	public abstract class Store : Component
	{
		public string ProjectName { get; set; }
	}

	/// <summary>A repository that keeps diagrams and shapes in memory and reports changes by events.</summary>
	public class CachedRepository : Component, IRepository
	{
		private readonly List<Diagram> diagrams = new List<Diagram>();

		public string ProjectName { get; set; }
		public Store Store { get; set; }
		public int Version { get; set; }

		public event EventHandler<RepositoryShapesEventArgs> ShapesDeleted;
		public event EventHandler<RepositoryShapeConnectionEventArgs> ConnectionInserted;

		public IEnumerable<Diagram> GetDiagrams() { return diagrams.ToArray(); }

		public void Insert(Diagram diagram)
		{
			if (diagram == null) throw new ArgumentNullException("diagram");
			if (!diagrams.Contains(diagram)) diagrams.Add(diagram);
		}

		public void Insert(Shape shape, Diagram diagram)
		{
			if (shape == null) throw new ArgumentNullException("shape");
			if (diagram == null) throw new ArgumentNullException("diagram");
			Insert(diagram);
			diagram.Shapes.Add(shape);
		}

		public void Delete(Shape shape)
		{
			if (shape == null) throw new ArgumentNullException("shape");
			Diagram diagram = shape.OwnerDiagram;
			foreach (var c in shape.GetConnectionInfos())
				shape.DeleteConnection(c, null);
			if (diagram != null)
				diagram.Shapes.Remove(shape);
			var h = ShapesDeleted;
			if (h != null) h(this, new RepositoryShapesEventArgs(new[] { shape }, diagram));
		}

		public void InsertConnection(Shape activeShape, ControlPointId gluePointId, Shape passiveShape, ControlPointId connectionPointId)
		{
			var h = ConnectionInserted;
			if (h != null) h(this, new RepositoryShapeConnectionEventArgs(activeShape, gluePointId, passiveShape, connectionPointId));
		}

		public void DeleteConnection(Shape activeShape, ControlPointId gluePointId, Shape passiveShape, ControlPointId connectionPointId)
		{
		}
	}
}
