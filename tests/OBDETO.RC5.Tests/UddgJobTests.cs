using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.RC5.UDDG;
using Xunit;

namespace OBDETO.RC5.Tests
{
    /// <summary>
    /// UDDG circuits to the RC5 settings form, through the settings XML the comms service sends,
    /// and back to circuits; incoming signals are the first two of the Metabase's protection
    /// translation table (the RC5 incoming signals).
    /// </summary>
    [Collection("structtree")]
    public class UddgJobTests : IDisposable
    {
        public UddgJobTests()
        {
            StructTreeCache.Clear();
            StructTreeCache.Init(Metabase.LoadFromXml(Path.Combine(Path.GetDirectoryName(new Uri(typeof(UddgJobTests).Assembly.CodeBase).LocalPath), "Metabase.xml")), eLangs.EN, null, null);
        }

        public void Dispose() { StructTreeCache.Clear(); }

        [Fact]
        public void Circuit_ToSettings_ThroughServiceXml_AndBack()
        {
            // out = NOR(AND(signal 1, signal 2)): a one-input OR with inverted output (a lone NOT has no
            // element of its own in RC5 and is left out when read back)
            var circuit = UDDGCircuit.Create();
            circuit.Elements.Add(new UDDGOutSignal(1, 1000, 500));
            circuit.Elements.Add(new UDDGInSignal(1, 2, 0, 0));
            circuit.Elements.Add(new UDDGInSignal(2, 3, 0, 100));
            var and = new UDDGLogicGate { ID = 4, Type = eUDDGGates.AND };
            and.SetInputCount(2);
            var nor = new UDDGLogicGate { ID = 5, Type = eUDDGGates.OR, Output = eContactTypes.Inverse };
            nor.SetInputCount(1);
            circuit.Elements.Add(and);
            circuit.Elements.Add(nor);
            circuit.Links.Add(new UDDGLink(2, 4, 0, 0));
            circuit.Links.Add(new UDDGLink(3, 4, 0, 1));
            circuit.Links.Add(new UDDGLink(4, 5, 2, 0));
            circuit.Links.Add(new UDDGLink(5, 1, 1, 0));
            var data = new UDDGData();
            data.AddScheme(new UDDGSchema { Id = 0, Name = "Trip", GroupName = "G", Circuit = circuit });

            var stngs = RC5UddgHelper.ConvertToSettings(data, new Version(2, 84, 1));
            stngs.FwVerMPM = "2.84.1";
            var sent = Helper.DeserializeFromString<RC5UddgSettings>(Helper.SerializeToString(stngs));
            var back = RC5UddgDataWrapper.Create(sent).Data.Schemes.Single();

            Assert.EndsWith("Trip", back.Name);
            var elems = back.Circuit.Elements;
            Assert.Equal(new uint[] { 1, 2 }, elems.OfType<UDDGInSignal>().Select(o => o.SignalId).OrderBy(o => o).ToArray());
            var gates = elems.OfType<UDDGLogicGate>().OrderBy(o => o.Type).ToArray();
            Assert.Equal(new[] { "AND:2:Direct", "OR:1:Inverse" }, gates.Select(o => o.Type + ":" + o.InputCount + ":" + o.Output));
            Assert.Single(elems.OfType<UDDGOutSignal>());
            Assert.Equal(4, back.Circuit.Links.Count);
        }

        [Fact]
        public void GateFedByAGateOfItsOwnLevel_NamesItsIndex()
        {
            // out = OR(AND(OR(signal 1), signal 2), OR(signal 1)): the AND and the one-input OR both
            // feed the last OR, and the AND takes the one-input OR's output
            var circuit = UDDGCircuit.Create();
            circuit.Elements.Add(new UDDGOutSignal(1, 1000, 500));
            circuit.Elements.Add(new UDDGInSignal(1, 2, 0, 0));
            circuit.Elements.Add(new UDDGInSignal(2, 3, 0, 100));
            var and = new UDDGLogicGate { ID = 4, Type = eUDDGGates.AND };
            and.SetInputCount(2);
            var or = new UDDGLogicGate { ID = 5, Type = eUDDGGates.OR };
            or.SetInputCount(2);
            var or1 = new UDDGLogicGate { ID = 6, Type = eUDDGGates.OR };
            or1.SetInputCount(1);
            circuit.Elements.Add(and);
            circuit.Elements.Add(or);
            circuit.Elements.Add(or1);
            circuit.Links.Add(new UDDGLink(2, 6, 0, 0));
            circuit.Links.Add(new UDDGLink(6, 4, 1, 0));
            circuit.Links.Add(new UDDGLink(3, 4, 0, 1));
            circuit.Links.Add(new UDDGLink(4, 5, 2, 0));
            circuit.Links.Add(new UDDGLink(6, 5, 1, 1));
            circuit.Links.Add(new UDDGLink(5, 1, 2, 0));
            var data = new UDDGData();
            data.AddScheme(new UDDGSchema { Id = 0, Name = "Trip", GroupName = "G", Circuit = circuit });

            var stngs = RC5UddgHelper.ConvertToSettings(data, new Version(2, 84, 1));

            // both the AND's and the last OR's operand name the one-input OR's element
            var or1Idx = stngs.Elements.Single(e => e.Operands.Length == 1).Index;
            Assert.Equal(2, stngs.Elements.SelectMany(e => e.Operands).Count(o => o.Type == Enums.CStngsUDDG_oprdTypes.LogicGate && o.SubType == or1Idx));
        }
    }
}
