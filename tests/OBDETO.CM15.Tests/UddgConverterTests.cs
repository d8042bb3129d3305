using System.Linq;
using OBDETO.CM15.Settings.UDDG;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Settings.UDDG;
using OBDETO.Data.UDDG;
using Xunit;

namespace OBDETO.CM15.Tests
{
    [Collection("meta")]
    public class UddgConverterTests
    {
        public UddgConverterTests(MetaFixture f) { }

        [Fact]
        public void Scheme_ToBinarySettings_AndBack_KeepsGateKinds()
        {
            // out = NOT(AND(False, True, True)): a three-input AND and a one-input inverting OR
            var circuit = UDDGCircuit.Create();
            circuit.Elements.Add(new UDDGOutSignal(1, 1000, 500));
            circuit.Elements.Add(new UDDGInSignal(1, 2, 0, 0));
            circuit.Elements.Add(new UDDGInSignal(2, 3, 0, 100));
            var and = new UDDGLogicGate { ID = 4, Type = eUDDGGates.AND };
            and.SetInputCount(3);
            var not = new UDDGLogicGate { ID = 5, Type = eUDDGGates.NOT, Output = eContactTypes.Inverse };
            not.SetInputCount(1);
            circuit.Elements.Add(and);
            circuit.Elements.Add(not);
            circuit.Links.Add(new UDDGLink(2, 4, 0, 0));
            circuit.Links.Add(new UDDGLink(3, 4, 0, 1));
            circuit.Links.Add(new UDDGLink(3, 4, 0, 2));
            circuit.Links.Add(new UDDGLink(4, 5, 3, 0));
            circuit.Links.Add(new UDDGLink(5, 1, 1, 0));
            var data = new UDDGData();
            data.AddScheme(new UDDGSchema { Id = 0, Name = "t", Circuit = circuit });

            var stngs = CM15UddgDataConverter.ToSettings(data, eCM15RecloserType.RLE6, 3);
            var back = CM15UddgSettings.Create(stngs.ToBinary(3), eCM15RecloserType.RLE6);

            Assert.Equal(new[] { eElemType.AND3, eElemType.OR1 }, back.Elements.Select(o => o.Type).OrderBy(o => o).ToArray());
            var gates = CM15UddgSettingsConverter.ToUDDGData(back, null).Schemes[0].Circuit.Elements.OfType<UDDGLogicGate>()
                .OrderBy(o => o.Type).ToArray();
            Assert.Equal(new[] { eUDDGGates.AND, eUDDGGates.NOT }, gates.Select(o => o.Type).ToArray());
            Assert.Equal(3, gates[0].InputCount);
        }
    }
}
