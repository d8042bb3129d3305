// Stand-in for the diagramming library (OBDETO.Diagram.Commands): the undoable commands the
// display issues when lines are glued to shapes. Written from the callers in 022.
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBDETO.Diagram.Commands
{
	public interface ICommand
	{
		void Execute();
		void Revert();
	}

	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(ICommand command) { Command = command; }
		public ICommand Command { get; private set; }
	}

	public abstract class Command : ICommand
	{
		protected Command(IRepository repository) { Repository = repository; }
		public IRepository Repository { get; private set; }
		public abstract void Execute();
		public abstract void Revert();
	}

	/// <summary>Several commands executed and reverted as one.</summary>
	public class AggregatedCommand : Command
	{
		private readonly List<ICommand> commands = new List<ICommand>();

		public AggregatedCommand(IRepository repository) : base(repository) { }

		public void Add(ICommand command) { commands.Add(command); }
		public int CommandCount { get { return commands.Count; } }
		public IEnumerable<ICommand> Commands { get { return commands.ToArray(); } }

		public override void Execute()
		{
			foreach (var c in commands) c.Execute();
		}

		public override void Revert()
		{
			for (int i = commands.Count - 1; i >= 0; i--) commands[i].Revert();
		}
	}

	/// <summary>Glues a point of a line (the connector) to a point of a target shape.</summary>
	public class ConnectCommand : Command
	{
		public ConnectCommand(Shape connectorShape, ControlPointId gluePointId, Shape targetShape, ControlPointId targetPointId, IRepository repository)
			: base(repository)
		{
			ConnectorShape = connectorShape; GluePointId = gluePointId; TargetShape = targetShape; TargetPointId = targetPointId;
		}

		public Shape ConnectorShape { get; private set; }
		public ControlPointId GluePointId { get; private set; }
		public Shape TargetShape { get; private set; }
		public ControlPointId TargetPointId { get; private set; }

		public override void Execute()
		{
			ConnectorShape.Connect(GluePointId, TargetShape, TargetPointId);
			if (Repository != null) Repository.InsertConnection(ConnectorShape, GluePointId, TargetShape, TargetPointId);
		}

		public override void Revert()
		{
			foreach (var c in ConnectorShape.GetConnectionInfos(GluePointId, TargetShape).Where(c => c.OtherPointId == TargetPointId))
				ConnectorShape.DeleteConnection(c, Repository);
		}
	}

	/// <summary>Moves a line's glue point onto another shape's point, dropping its former connection.</summary>
	public class MoveGluePointCommand : Command
	{
		private ShapeConnectionInfo former;

		public MoveGluePointCommand(Shape shape, ControlPointId gluePointId, Shape targetShape, ControlPointId targetPointId, IRepository repository)
			: base(repository)
		{
			Shape = shape; GluePointId = gluePointId; TargetShape = targetShape; TargetPointId = targetPointId;
		}

		public Shape Shape { get; private set; }
		public ControlPointId GluePointId { get; private set; }
		public Shape TargetShape { get; private set; }
		public ControlPointId TargetPointId { get; private set; }

		public override void Execute()
		{
			former = Shape.GetConnectionInfo(GluePointId);
			if (!former.IsEmpty) Shape.DeleteConnection(former, Repository);
			if (TargetShape != null)
			{
				Shape.Connect(GluePointId, TargetShape, TargetPointId);
				if (Repository != null) Repository.InsertConnection(Shape, GluePointId, TargetShape, TargetPointId);
			}
		}

		public override void Revert()
		{
			if (TargetShape != null)
				foreach (var c in Shape.GetConnectionInfos(GluePointId, TargetShape).Where(c => c.OtherPointId == TargetPointId))
					Shape.DeleteConnection(c, Repository);
			if (!former.IsEmpty)
				Shape.Connect(GluePointId, former.OtherShape, former.OtherPointId);
		}
	}
}
