using System.Linq;
using OBDETO.Data.UDDG;
using Xunit;

namespace OBDETO.Data.UDDG.Tests
{
    public class UddgTests
    {
        private static UDDGLogicGate Gate(eUDDGGates type, int inputs, uint id)
        {
            var g = new UDDGLogicGate { Type = type, ID = id };
            g.SetInputCount(inputs);
            return g;
        }

        /// <summary>
        /// Out(1) <- three-input XOR(4) <- input signals 5, 6 and 7 (elements 2, 3 and 8).
        /// </summary>
        private static UDDGCircuit SmallCircuit(bool reversed = false)
        {
            var c = UDDGCircuit.Create();
            var elems = new UDDGElement[]
            {
                new UDDGOutSignal(1, 492, 60),
                new UDDGInSignal(5, 2, 0, 24),
                new UDDGInSignal(6, 3, 0, 72),
                Gate(eUDDGGates.XOR, 3, 4),
                new UDDGInSignal(7, 8, 0, 120),
            };
            var links = new[]
            {
                new UDDGLink(2, 4, 0, 0, new[] { new UDDGLinkPoint(276, 48), new UDDGLinkPoint(360, 60) }),
                new UDDGLink(3, 4, 0, 1),
                new UDDGLink(8, 4, 0, 2),
                new UDDGLink(4, 1, 3, 0),
            };
            c.Elements.AddRange(reversed ? elems.Reverse() : elems);
            c.Links.AddRange(reversed ? links.Reverse() : links);
            return c;
        }

        [Fact]
        public void Scheme_ToDeviceBinaryAndBack_KeepsEveryElementAndLink()
        {
            var c = SmallCircuit();
            var not = Gate(eUDDGGates.NOT, 1, 9);
            not.Output = eContactTypes.Inverse;
            var delay = new UDDGDelay(10, 10, 10) { DelayTime = 0.5, ResetTime = 1.25, Output = eContactTypes.Inverse };
            var relay = new UDDGRelay(11, 20, 20) { L1 = 2.5, L0 = 1, Trec = 0.1, Tres = 0.2, Type = eUDDGRelays.Inverse };
            var trig = new UDDGTrigger(12, 30, 30) { Type = eTriggerTypes.DCRS, OutFlags = 1 };
            trig.D.AddInput(eContactTypes.Direct);
            trig.C.AddInput(eContactTypes.Rising);
            trig.S.AddInput(eContactTypes.Direct);
            trig.R.AddInput(eContactTypes.Direct);
            trig.R.AddInput(eContactTypes.Inverse);
            c.Elements.AddRange(new UDDGElement[] { not, delay, relay, trig });
            var schema = new UDDGSchema { Name = "1. Trip", IncInFltProf = true, Circuit = c };

            var bytes = UDDGConverterBase.SoftSchemeToSyrafenDB(schema);
            var back = UDDGConverterBase.SyrafenDBToSoftScheme(bytes);

            Assert.Equal("1. Trip", back.Name);
            Assert.True(back.IncInFltProf);
            Assert.Equal(c.Elements, back.Circuit.Elements);
            Assert.Equal(c.Links, back.Circuit.Links);
            Assert.IsType<UDDGOutSignal>(back.Circuit.Elements[0]);
            Assert.Equal(eUDDGGates.XOR, ((UDDGLogicGate)back.Circuit.Elements[3]).Type);
        }

        [Fact]
        public void EmptyScheme_FromDeviceBinary_HasNoCircuit()
        {
            var onlyOut = UDDGCircuit.Create();
            onlyOut.Elements.Add(new UDDGOutSignal(1, 0, 0));
            var bytes = UDDGConverterBase.SoftSchemeToSyrafenDB(new UDDGSchema { Name = "x", Circuit = onlyOut });

            var back = UDDGConverterBase.SyrafenDBToSoftScheme(bytes);

            Assert.Null(back.Circuit);
            Assert.True(back.IsCircuitEmpty);
        }

        [Fact]
        public void Router_PlacesInputsLeftOfTheGateInOneColumn_AndBendsLinks()
        {
            var c = SmallCircuit();

            UddgCircuitRouter.Process(c);

            var gate = c.Elements.Single(o => o.ID == 4);
            var inputs = c.Elements.OfType<UDDGInSignal>().ToArray();
            Assert.All(c.Elements, o => Assert.Equal(0u, o.X % 12));
            Assert.Single(inputs.Select(o => o.X).Distinct());
            Assert.True(inputs[0].X < gate.X);
            // The link from the first input to gate port 0 ends on the gate's left edge.
            var link = c.Links.Single(o => o.BeginID == 2);
            Assert.Equal((int)gate.X, link.Points.Last().X);
        }

        [Fact]
        public void Router_OutputOnTheTopEdge_MovesThePlacedElementsDown()
        {
            var c = SmallCircuit();
            var output = c.Elements.Single(o => o is UDDGOutSignal);
            output.Y = 0;

            UddgCircuitRouter.Process(c);

            Assert.True(output.Y > 0);
        }

        [Fact]
        public void NewTrigger_EqualsAndHashesLikeItsCopy()
        {
            var t = new UDDGTrigger(12, 30, 30);
            var copy = t.Clone();

            Assert.True(t.Equals(copy));
            Assert.Equal(t.GetHashCode(), copy.GetHashCode());
        }

        [Fact]
        public void PersistentHash_IgnoresAddOrder_SurvivesXml_AndFollowsLinkPoints()
        {
            var a = SmallCircuit();
            var b = SmallCircuit(reversed: true);
            a.ComputeHash();
            b.ComputeHash();
            Assert.Equal(a.Hash, b.Hash);

            Assert.Equal(a.Hash, UDDGCircuit.FromXml(a.ToXml()).Hash);

            b.Links.Single(o => o.BeginID == 2).Points[0].X += 12;
            b.ComputeHash();
            Assert.NotEqual(a.Hash, b.Hash);
        }
    }
}
