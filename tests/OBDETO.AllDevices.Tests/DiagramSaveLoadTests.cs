using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.AllDevices.UDDG;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;
using OBDETO.UDDGShapes;
using Xunit;

namespace OBDETO.AllDevices.Tests
{
    [Collection("meta")]
    public class DiagramSaveLoadTests
    {
        readonly Metabase meta;

        public DiagramSaveLoadTests(MetaFixture f) { meta = f.Meta; }

        // As the circuit editor (022 frmUDDGCircuit) does: a stored circuit is loaded onto the
        // display's diagram through the project's repository, and the diagram is saved back to
        // a circuit, which goes to the settings file as XML.
        [Fact]
        public void Diagram_LoadsACircuitThroughTheRepository_AndSavesItBack()
        {
            var repo = new CachedRepository();
            var project = new Project { Repository = repo };
            project.AddLibrary(typeof(RectElemBase).Assembly, false);
            project.Create();

            var circuit = UDDGCircuit.Create();
            circuit.Elements.Add(new UDDGRelay(2, 20, 20) { Type = eUDDGRelays.Inverse, L1 = 2.5, L0 = 4, Trec = 0.1, Tres = 0.2 });
            circuit.Elements.Add(new UDDGOutSignal(3, 300, 40));
            circuit.Links.Add(new UDDGLink(2, 3, 1, 0, new[] { new UDDGLinkPoint(250, 200) }));
            circuit.ComputeHash();

            var diagram = new Diagram.Diagram("UDDG");
            UDDGShapeFactory.CircuitToShapes(circuit, diagram, repo, project.ShapeTypes, eDevSeries.RC5, meta, eLangs.EN);
            Assert.Same(diagram, Assert.Single(repo.GetDiagrams()));
            Assert.Equal(3, diagram.Shapes.Count());

            var file = Path.GetTempFileName();
            try
            {
                Helper.Serialize(UDDGShapeFactory.ShapesToCircuit(diagram), file);
                var saved = Helper.DeserializeFromFile<UDDGCircuit>(file);
                Assert.Equal(circuit.Elements, saved.Elements);
                Assert.Equal(circuit.Links, saved.Links);
                // Unchanged, so the editor sees no edit.
                saved.ComputeHash();
                Assert.Equal(circuit.Hash, saved.Hash);
            }
            finally { File.Delete(file); }
        }
    }
}
