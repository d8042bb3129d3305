using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace OBDETO.Automation.Tests
{
    public class CM15ConnectionTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_auto_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        [Fact]
        public void Probe()
        {
            using (var device = new StandIn("CM15Controller", "-port={0} -serial=CM15-008-01 -password=4321 -fw=13.0.5", "listening"))
            {
                // a database with the unit in it, as the desktop manager leaves it
                var dbDir = Path.Combine(_dir, "db");
                OBDETO.Data.FeederDatabase.CreateEmptyAndSave(dbDir);
                var fdb = OBDETO.Data.FeederDatabase.Load(dbDir);
                var feeder = fdb.NewFeeder(new OBDETO.Data.Nodes.FeederNode { Name = "F1" }, fdb.GetRootNode());
                fdb.Nodes.Add(feeder);
                var node = fdb.NewRecloser(new OBDETO.Data.Nodes.RecloserNode("R1", CYDENOR.Common.eDevSeries.CM15, (int)OBDETO.CM15.Structs.eCM15RecloserType.RLE6) { DeviceId = "CM15-008-01" }, feeder);
                fdb.Nodes.Add(node);
                fdb.Save();
                var logger = new Logger(Path.Combine(_dir, "auto.log"));
                var db = ObdetoDB.Create(Path.Combine(_dir, "db"), logger, metaPath: "/tmp/auto/Metabase.xml");
                var connector = new Connector(db, logger);
                connector.StartDispatcher();
                try
                {
                    var conn = connector.ConnectIP(CYDENOR.Common.eDevSeries.CM15, "127.0.0.1:" + device.Port, "CM15-008-01", "4321", 30);
                    conn.WaitNextSysState(30);
                    Console.WriteLine("STATE " + conn.GetStateVal("SysState.Position") + " " + conn.GetStateVal("SysState.Ia"));
                    conn.DownloadSettings(SettingsType.Sys, 30);
                    Console.WriteLine("DOWNLOADED");
                    conn.UploadSettings(SettingsType.Sys, 30);
                    Console.WriteLine("UPLOADED");
                    conn.Disconnect(20);
                }
                catch (Exception)
                {
                    var bf = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public;
                    var recs = (System.Collections.IEnumerable)typeof(ObdetoDB).GetProperty("Reclosers", bf).GetValue(db);
                    var mgr = (OBDETO.AllDevices.CMSessionManager)typeof(Connector).GetField("_sessManager", bf).GetValue(connector);
                    foreach (OBDETO.Data.Nodes.RecloserNode r in recs)
                    {
                        var ss = mgr.GetSession(r.vId);
                        Console.WriteLine("DBG {0} sys={1} fw={2} hw={3} rct={4} sess={5} real={6}", r.Name, r.LastSysState != null, r.FirmwareVersion, r.HwInfos != null, r.RCType, ss == null ? "-" : ss.State.ToString(), ss == null ? null : ss.RealRCType);
                        foreach (var l in r.ConnLog) Console.WriteLine("  LOG {0} {1} {2} {3}", l.RecType, l.Wko, l.IsError, l.ExceptionMessage);
                    }
                    throw;
                }
                finally
                {
                    connector.StopDispatcher();
                    Console.WriteLine(File.ReadAllText(logger.Path));
                }
            }
        }
    }
}
