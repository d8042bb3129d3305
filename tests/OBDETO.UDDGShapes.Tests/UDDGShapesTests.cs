using System;
using System.Drawing;
using System.Linq;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;
using OBDETO.UDDGShapes;
using Xunit;

namespace OBDETO.UDDGShapes.Tests
{
	public class UDDGShapesTests
	{
		private static Project OpenProject()
		{
			var project = new Project();
			project.AddLibrary(typeof(RectElemBase).Assembly, false);
			project.Create();
			return project;
		}

		private static T Create<T>(Project project, string typeName) where T : Shape
		{
			return (T)project.ShapeTypes[typeName].CreateInstance();
		}

		/// <summary>Stored X/Y is the top-left corner; the shape's X/Y its centre (as the programs place them).</summary>
		private static void Place(RectElemBase sh, UDDGElement elem)
		{
			sh.X = (int)elem.X + Convert.ToInt32(sh.Width / 2f);
			sh.Y = (int)elem.Y + Convert.ToInt32(sh.Height / 2f);
		}

		private static Polyline Wire(Project project, RectElemBase begin, int beginPort, RectElemBase end, int endPort)
		{
			var line = Create<Polyline>(project, "Polyline");
			line.Connect(ControlPointId.FirstVertex, begin, begin.GetControlPointIdByPort(beginPort));
			line.Connect(ControlPointId.LastVertex, end, end.GetControlPointIdByPort(endPort));
			return line;
		}

		// incoming signal -> relay -> output, the relay's output wire with one bend
		private static UDDGCircuit SampleCircuit()
		{
			var circuit = UDDGCircuit.Create();
			circuit.Elements.Add(new UDDGInSignal(5, 1, 12, 100));
			circuit.Elements.Add(new UDDGRelay(2, 420, 76) { Type = eUDDGRelays.Inverse, L1 = 2.5, L0 = 4, Trec = 0.1, Tres = 0.2 });
			circuit.Elements.Add(new UDDGOutSignal(3, 700, 100));
			circuit.Links.Add(new UDDGLink(1, 2, 0, 0));
			circuit.Links.Add(new UDDGLink(2, 3, 1, 0, new[] { new UDDGLinkPoint(640, 300) }));
			return circuit;
		}

		[Fact]
		public void Circuit_becomes_connected_shapes_on_a_diagram_and_converts_back()
		{
			var circuit = SampleCircuit();
			var project = OpenProject();
			Assert.Equal(10, project.ShapeTypes.Count);

			var inSignal = Create<IncomingSignalSymbol>(project, "InSignal");
			inSignal.AssignFrom((UDDGInSignal)circuit.Elements[0]);
			var relay = Create<RelaySymbol>(project, "Relay");
			relay.AssignFrom((UDDGRelay)circuit.Elements[1]);
			var outSymbol = Create<OutSymbol>(project, "Out");
			outSymbol.AssignFrom((UDDGOutSignal)circuit.Elements[2]);
			foreach (var pair in new RectElemBase[] { inSignal, relay, outSymbol }.Zip(circuit.Elements, (s, e) => new { s, e }))
				Place(pair.s, pair.e);
			var wire1 = Wire(project, inSignal, 0, relay, 0);
			var wire2 = Wire(project, relay, 1, outSymbol, 0);
			wire2.AddVertex(640, 300);

			var diagram = new global::OBDETO.Diagram.Diagram("circuit") { ShowErrors = true };
			foreach (var sh in new Shape[] { inSignal, relay, outSymbol, wire1, wire2 })
				project.Repository.Insert(sh, diagram);

			// the wire ends sit on the ports, and the wires join the elements
			Assert.Equal(inSignal.GetControlPointPosition(inSignal.GetControlPointIdByPort(0)), wire1.GetControlPointPosition(ControlPointId.FirstVertex));
			Assert.Equal(new RectElemBase[] { inSignal }, relay.GetConnectedElements(0));
			Assert.Equal(new RectElemBase[] { outSymbol }, relay.GetConnectedElements(1));
			Assert.True(relay.Inverse);
			Assert.Equal(eContactTypes.Inverse, relay.Outputs[0].Type);

			using (var bmp = new Bitmap(900, 500))
			using (var g = Graphics.FromImage(bmp))
				foreach (var sh in diagram.Shapes.BottomUp)
					sh.Draw(g);

			// back to a circuit: same elements (ID, corner) and links (ends, ports, bend)
			var back = UDDGCircuit.Create();
			back.Elements.Add(inSignal.ToElement());
			back.Elements.Add(relay.ToElement());
			back.Elements.Add(outSymbol.ToElement());
			back.Links.Add(wire1.ToLink(false));
			back.Links.Add(wire2.ToLink(false));
			Assert.Equal(circuit.Elements, back.Elements);
			Assert.Equal(circuit.Links, back.Links);
			var relay2 = (UDDGRelay)back.Elements[1];
			Assert.Equal(new object[] { eUDDGRelays.Inverse, 2.5, 4.0, 0.1, 0.2 }, new object[] { relay2.Type, relay2.L1, relay2.L0, relay2.Trec, relay2.Tres });
			Assert.Equal(5u, ((UDDGInSignal)back.Elements[0]).SignalId);
		}

		[Fact]
		public void Deleting_a_port_connection_removes_the_wire_and_restoring_shifts_the_point()
		{
			var project = OpenProject();
			var diagram = new global::OBDETO.Diagram.Diagram("d");
			var gate = Create<GateANDSymbol>(project, "AND");
			var relay = Create<RelaySymbol>(project, "Relay");
			var wire = Wire(project, gate, 2, relay, 0);  // gate output (after its 2 inputs) -> relay input
			foreach (var sh in new Shape[] { gate, relay, wire })
				project.Repository.Insert(sh, diagram);
			Assert.Equal(ePortTypes.Output, gate.GetPortType(gate.GetControlPointIdByPort(2)));
			Assert.Equal(ePortTypes.Undefined, gate.GetPortType(gate.GetControlPointIdByPort(3)));

			var kept = gate.DeleteConnections(2, project.Repository, false);
			Assert.Single(kept);
			Assert.False(gate.IsPortConnected(2));
			Assert.True(relay.IsPortConnected(0));
			Assert.Contains(wire, diagram.Shapes);

			// the output moves up one port (one input fewer): the wire is re-glued to the new point
			gate.RestoreConnections(kept, project.Repository, 1);
			Assert.True(gate.IsPortConnected(1));
			Assert.Equal(new RectElemBase[] { relay }, gate.GetConnectedElements(1));

			relay.DeleteConnections(0, project.Repository);
			Assert.DoesNotContain(wire, diagram.Shapes);
			Assert.False(gate.IsPortConnected(1));
		}

		[Fact]
		public void Only_port_points_accept_connections()
		{
			var project = OpenProject();
			var gate = Create<GateORSymbol>(project, "OR");
			Assert.False(gate.HasControlPointCapability(ControlPointId.Reference, ControlPointCapabilities.Connect));
			Assert.True(gate.HasControlPointCapability(ControlPointId.Reference, ControlPointCapabilities.Resize));
			Assert.False(gate.HasControlPointCapability(ControlPointId.LeftTop, ControlPointCapabilities.All));
			Assert.True(gate.HasControlPointCapability(gate.GetControlPointIdByPort(0), ControlPointCapabilities.Connect));
			Assert.Equal(new[] { 0, 1, 2 }, gate.GetControlPointIds(ControlPointCapabilities.Connect).Select(gate.GetPortByControlPointId));
		}

		[Fact]
		public void Size_and_bounds_follow_contacts_and_designation()
		{
			var project = OpenProject();
			var gate = Create<GateANDSymbol>(project, "AND");
			gate.Inputs = new[] { new UDDGInput(0, eContactTypes.Direct, eInputGroups.None), new UDDGInput(1, eContactTypes.Rising, eInputGroups.None), new UDDGInput(2, eContactTypes.Falling, eInputGroups.None) };
			Assert.Equal(72, gate.Height);
			Assert.Equal(120, gate.Width);

			gate.Designation = "DD1";  // the caption strip above the body belongs to the shape
			Assert.Equal(new Rectangle(-60, -61, 120, 97), gate.GetBoundingRectangle(true));

			var signal = Create<IncomingSignalSymbol>(project, "InSignal");
			signal.Designation = "X1";  // left of the body for incoming signals
			Rectangle b = signal.GetBoundingRectangle(true);
			Assert.Equal(signal.Width + 30, b.Width);
			Assert.Equal(signal.Height, b.Height);
		}

		[Fact]
		public void Relay_levels_are_checked_against_the_signal_range()
		{
			var project = OpenProject();
			var relay = Create<RelaySymbol>(project, "Relay");
			relay.PickupLevel = 2;
			relay.DropoutLevel = 5;
			relay.SetSignalAssoc(0, 10);
			Assert.True(relay.HasErrors);   // a direct relay needs pickup >= dropout
			relay.Inverse = true;
			relay.SetSignalAssoc(0, 10);
			Assert.False(relay.HasErrors);
			relay.PickupLevel = 12;
			relay.SetSignalAssoc(0, 10);
			Assert.True(relay.HasErrors);   // out of range
			relay.SetSignalAssoc(null, 10);
			Assert.False(relay.HasErrors);  // no range, no check
		}

		[Fact]
		public void Trigger_inputs_follow_the_trigger_type()
		{
			var project = OpenProject();
			var trigger = Create<TriggerSymbol>(project, "Trigger");
			Assert.Equal(eTriggerTypes.RS, trigger.TriggerType);

			var elem = new UDDGTrigger(7, 0, 0) { Type = eTriggerTypes.DCR };
			elem.D.AddInput(eContactTypes.Direct);
			elem.C.AddInput(eContactTypes.Rising);
			elem.R.AddInput(eContactTypes.Inverse);
			trigger.AssignFrom(elem);
			Assert.Equal(new[] { eInputGroups.D, eInputGroups.C, eInputGroups.R }, trigger.Inputs.Select(o => o.Group).ToArray());
			Assert.Equal(eTriggerTypes.DCR, trigger.TriggerType);

			var back = trigger.ToElement();
			Assert.Equal(eTriggerTypes.DCR, back.Type);
			Assert.Equal(eContactTypes.Inverse, back.R.Inputs.Single().Type);
			Assert.Equal(0, back.R.Inputs.Single().Index);  // renumbered within its group
			Assert.Null(back.S);

			trigger.Inputs = new[] { new UDDGInput(0, eContactTypes.Direct, eInputGroups.R) };
			Assert.Throws<Exception>(() => trigger.TriggerType);
		}
	}
}
