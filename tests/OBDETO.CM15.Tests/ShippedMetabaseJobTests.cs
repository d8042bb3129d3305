using System;
using System.Data;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.CM15.Logs;
using OBDETO.CM15.Settings.UDDG;
using OBDETO.CM15.Structs;
using OBDETO.CM15.Structs.Settings.UDDG;
using OBDETO.Data.UDDG;
using Xunit;

namespace OBDETO.CM15.Tests
{
    /// <summary>CM15 jobs that read the shipped Metabase: UDDG incoming signals and the event log table.</summary>
    [Collection("meta")]
    public class ShippedMetabaseJobTests
    {
        readonly MellaVan.Data.Metabase _meta;
        public ShippedMetabaseJobTests(MetaFixture f) { _meta = f.Meta; }

        [Fact]
        public void UddgCircuitWithInputs_ToDeviceAndBack_KeepsItsSignals()
        {
            // out = AND(Ia, Closed): a measured (float) and a word incoming signal of the shipped list
            var circuit = UDDGCircuit.Create();
            circuit.Elements.Add(new UDDGOutSignal(1, 1000, 500));
            circuit.Elements.Add(new UDDGInSignal(3, 2, 0, 0));
            circuit.Elements.Add(new UDDGInSignal(4, 3, 0, 100));
            var and = new UDDGLogicGate { ID = 4, Type = eUDDGGates.AND };
            and.SetInputCount(2);
            circuit.Elements.Add(and);
            circuit.Links.Add(new UDDGLink(2, 4, 0, 0));
            circuit.Links.Add(new UDDGLink(3, 4, 0, 1));
            circuit.Links.Add(new UDDGLink(4, 1, 2, 0));
            var data = new UDDGData();
            data.AddScheme(new UDDGSchema { Id = 0, Name = "t", Circuit = circuit });

            var stngs = CM15UddgDataConverter.ToSettings(data, eCM15RecloserType.RLE6, 3);
            var back = CM15UddgSettings.Create(stngs.ToBinary(3), eCM15RecloserType.RLE6);

            var inputs = CM15UddgSettingsConverter.ToUDDGData(back, null).Schemes[0].Circuit.Elements.OfType<UDDGInSignal>();
            Assert.Equal(new uint[] { 3, 4 }, inputs.Select(o => o.SignalId).OrderBy(o => o).ToArray());
        }

        [Fact]
        public void EventLog_DecodedIntoTable_WithTimesAndEventNames()
        {
            var recType = typeof(CM15ObjVersions).Assembly.GetType("OBDETO.CM15.Structs.Logs.EventLog.EventLogRec_v1", true);
            int size = System.Runtime.InteropServices.Marshal.SizeOf(recType);
            var bytes = new byte[size * 2];
            for (int i = 0; i < 2; i++)
            {
                BitConverter.GetBytes(1u).CopyTo(bytes, i * size);
                BitConverter.GetBytes((uint)i + 1).CopyTo(bytes, i * size + 4);
                new byte[] { 24, 3, 15, 10, (byte)(20 + i), 5, 0, 0 }.CopyTo(bytes, i * size + 8);
                bytes[i * size + 16] = (byte)(i == 0 ? 2 : 0);
            }
            var log = new CM15EventLog(bytes, 1);

            var table = log.AsVisualTable((int)eCM15RecloserType.RLE6, new Version(2, 0), _meta, eLangs.EN, null, false, eBuildTypes.Release);

            var rows = table.Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new DateTime(2024, 3, 15, 10, 20, 5), (DateTime)rows[0]["DateTime"]);
            Assert.Equal(new[] { "Opened via PCI", "Unknown event" }, rows.Select(o => (string)o["Event"]));
            Assert.All(rows, r => Assert.False((bool)r["HasError"]));
        }
    }
}
