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
    public class UddgImageTests
    {
        readonly Metabase meta;

        public UddgImageTests(MetaFixture f) { meta = f.Meta; }

        [Fact]
        public void Circuit_BecomesShapesAndAPngImage()
        {
            var project = new Project();
            project.AddLibrary(typeof(RectElemBase).Assembly, false);
            project.Create();
            // relay -> output, the wire with one bend
            var circuit = UDDGCircuit.Create();
            circuit.Elements.Add(new UDDGRelay(2, 20, 20) { Type = eUDDGRelays.Inverse, L1 = 2.5, L0 = 4, Trec = 0.1, Tres = 0.2 });
            circuit.Elements.Add(new UDDGOutSignal(3, 300, 40));
            circuit.Links.Add(new UDDGLink(2, 3, 1, 0, new[] { new UDDGLinkPoint(250, 200) }));

            var shapes = UDDGShapeFactory.CircuitToShapes(circuit, project.ShapeTypes, eDevSeries.RC5, meta, eLangs.EN);
            Assert.Equal(2, shapes.OfType<RectElemBase>().Count());
            Assert.Single(shapes.OfType<Polyline>());

            using (var img = UDDGShapeFactory.CreateImage(ImageFileFormat.Png, shapes))
            {
                Assert.True(img.Width > 280 && img.Height > 0);
                // The shapes are drawn: not every pixel is the background.
                var bmp = (System.Drawing.Bitmap)img;
                var bg = bmp.GetPixel(0, 0);
                Assert.Contains(Enumerable.Range(0, bmp.Width), x => Enumerable.Range(0, bmp.Height).Any(y => bmp.GetPixel(x, y) != bg));
            }
        }

        [Fact]
        public void Image_HasTheWhiteBackground()
        {
            var project = new Project();
            project.AddLibrary(typeof(RectElemBase).Assembly, false);
            project.Create();
            var circuit = UDDGCircuit.Create();
            circuit.Elements.Add(new UDDGRelay(2, 20, 20));

            var shapes = UDDGShapeFactory.CircuitToShapes(circuit, project.ShapeTypes, eDevSeries.RC5, meta, eLangs.EN);
            using (var img = UDDGShapeFactory.CreateImage(ImageFileFormat.Png, shapes))
                Assert.Equal(System.Drawing.Color.White.ToArgb(), ((System.Drawing.Bitmap)img).GetPixel(0, 0).ToArgb());
        }
    }
}
