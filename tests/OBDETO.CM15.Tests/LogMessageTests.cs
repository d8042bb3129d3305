using System;
using System.Data;
using System.IO;
using System.Linq;
using OBDETO.CM15.Logs;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using MellaVan.Data.DAL;
using Xunit;

namespace OBDETO.CM15.Tests
{
    /// <summary>
    /// Malfunction, comms and change log records named through the Metabase message lists of CM15,
    /// and the monthly energy meter records by their Metabase record struct: decoded from device
    /// bytes, saved, loaded and shown as table rows without errors.
    /// </summary>
    [Collection("meta")]
    public class LogMessageTests : IDisposable
    {
        readonly MellaVan.Data.Metabase _meta;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "cm15msgs-" + Guid.NewGuid().ToString("N"));
        public LogMessageTests(MetaFixture f) { _meta = f.Meta; Directory.CreateDirectory(_dir); }
        public void Dispose() { Directory.Delete(_dir, true); }

        // records of the given size: Gn u32, Ni u32, time (8 bytes), then the body bytes of each record
        static byte[] Records(int size, params byte[][] bodies)
        {
            var all = new byte[size * bodies.Length];
            for (int i = 0; i < bodies.Length; i++)
            {
                BitConverter.GetBytes(100u + (uint)i).CopyTo(all, i * size);
                BitConverter.GetBytes((uint)i + 1).CopyTo(all, i * size + 4);
                new byte[] { 24, 3, 15, 10, (byte)(20 + i), 5, 0, 0 }.CopyTo(all, i * size + 8);
                bodies[i].CopyTo(all, i * size + 16);
            }
            return all;
        }

        static int SizeOf(string recType) => System.Runtime.InteropServices.Marshal.SizeOf(
            typeof(CM15ObjVersions).Assembly.GetType("OBDETO.CM15.Structs.Logs." + recType, true));

        DataRow[] SavedLoadedRows(Type logType, byte[] data)
        {
            var log = (IJournal)Activator.CreateInstance(logType, data, 1);
            var path = Path.Combine(_dir, logType.Name + ".log");
            log.SaveRecordsToStorage(path);
            var loaded = (IJournal)Activator.CreateInstance(logType);
            loaded.LoadFromStorage(path, null, true);
            var table = loaded.AsVisualTable((int)eCM15RecloserType.RRE4, new Version(2, 0), _meta, CYDENOR.Common.eLangs.EN, null, false, CYDENOR.Common.eBuildTypes.Release);
            var rows = table.Rows.Cast<DataRow>().ToArray();
            Assert.All(rows, r => Assert.False((bool)r["HasError"]));
            return rows;
        }

        static byte[] U32s(params uint[] v) => v.SelectMany(BitConverter.GetBytes).ToArray();

        [Fact]
        public void MalfunctionLog_EventNamesAndParameters()
        {
            // event, param: power restart (plain), internal temperature (param in the text), an unknown code
            var rows = SavedLoadedRows(typeof(CM15MalfunctionLog), Records(SizeOf("MalfunctionLog.MalfLogRec_v1"),
                new byte[] { 16, 0 }, new byte[] { 104, 70 }, new byte[] { 57, 0 }));
            Assert.Equal(new[] { "Power restart", "Internal temperature 70", "?57" }, rows.Select(r => (string)r["Event"]));
            Assert.Equal(new[] { (int)eMsgPriority.Attention, (int)eMsgPriority.Info, (int)eMsgPriority.None },
                rows.Select(r => Convert.ToInt32(r["Priority"])));
        }

        [Fact]
        public void CommsLog_EventNamesAndInfo()
        {
            // session started from 10.0.1.2 (the info is the address in Par1); an unknown code
            var rows = SavedLoadedRows(typeof(CM15CommsLog), Records(SizeOf("CommsLog.CommsLogRec_v1"),
                U32s(1, 0x0A000102, 0, 0, 0), U32s(99, 0, 0, 0, 0)));
            Assert.Equal(new[] { "TCI session started", "?99" }, rows.Select(r => (string)r["Event"]));
            Assert.Equal("from 10.0.1.2", rows[0]["Info"]);
        }

        [Fact]
        public void CommsLog_AddressAboveInt32RangeKeptThroughStorage()
        {
            // session started from 192.168.0.1: Par1 is above int.MaxValue as an unsigned value
            var rows = SavedLoadedRows(typeof(CM15CommsLog), Records(SizeOf("CommsLog.CommsLogRec_v1"),
                U32s(1, 0xC0A80001, 0, 0, 0)));
            Assert.Equal("from 192.168.0.1", rows[0]["Info"]);
        }

        [Fact]
        public void ChangeLog_EventsAndSource()
        {
            // event u16, DS u16, DP u16, data type, source, old and new value (4 bytes each)
            var rows = SavedLoadedRows(typeof(CM15ChangeLog), Records(SizeOf("ChangeLog.ChangeLogRec_v1"),
                new byte[] { 1, 0, 0, 0, 0, 0, 0, 1 }, new byte[] { 99, 0, 0, 0, 0, 0, 0, 0 }));
            // an event without a setting shows its message; an unknown one the "unknown" message with its code; the source by 011 eSource
            Assert.Equal(new[] { "System settings uploaded", "Unknown event 99" }, rows.Select(r => (string)r["Message"]));
            Assert.Equal(new[] { "TDI", "Undef" }, rows.Select(r => (string)r["Source"]));
        }

        [Fact]
        public void EnergyMeterMonthlyLog_EnergyColumns()
        {
            // active energy Wp (the first value), then the other counters
            var rows = SavedLoadedRows(typeof(CM15EnergyMeterMonthlyLog), Records(SizeOf("EnergyMeterMonthlyLog.EnergyMeterMonthlyLogRec_v1"),
                U32s(1234)));
            Assert.Equal(1234, rows[0]["Wp"]);
        }
    }
}
