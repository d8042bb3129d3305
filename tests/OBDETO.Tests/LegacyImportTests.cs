using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using CYDENOR.Common;
using MellaVan.Data;
using MellaVan.Data.Dto;
using OBDETO.CM15;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Legacy;
using Xunit;

namespace OBDETO.Tests
{
    /// <summary>
    /// A program folder for the import: the test build (with LegacyImporter.exe) copied to a temp
    /// folder with a Metabase.zip made from the shipped Metabase.xml plus a legacy prop id (12651,
    /// zero sequence CT ratio) on the CM15 system setting Sys.Settings.SubFunc; PathService points there.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public static readonly string BinDir = Path.GetDirectoryName(new Uri(typeof(ProgramFixture).Assembly.CodeBase).LocalPath);
        public readonly string AppDir = Path.Combine(Path.GetTempPath(), "obdeto-legacy-" + Guid.NewGuid().ToString("N"));
        public Metabase Meta { get; }

        public ProgramFixture()
        {
            Directory.CreateDirectory(AppDir);
            foreach (var f in Directory.GetFiles(BinDir).Where(o => o.EndsWith(".dll") || o.EndsWith(".exe") || o.EndsWith(".config")))
                File.Copy(f, Path.Combine(AppDir, Path.GetFileName(f)));

            string xml = File.ReadAllText(Path.Combine(BinDir, "Metabase.xml"));
            int dev = xml.IndexOf("<Dev Alias=\"CM15\">");
            int end = xml.IndexOf("</Dev>", dev);
            string cm15 = xml.Substring(dev, end - dev)
                .Replace("DS=\"901\" DP=\"4\"", "DS=\"901\" DP=\"4\" OldPropId=\"12651\"");
            xml = xml.Substring(0, dev) + cm15 + xml.Substring(end);
            string metaXml = Path.Combine(AppDir, "Metabase.xml");
            File.WriteAllText(metaXml, xml);
            Meta = Metabase.LoadFromXml(metaXml);
            Meta.SaveToStorage(Path.Combine(AppDir, "Metabase.zip"), new System.Collections.Generic.List<TreeOvrCache>(), eFileMetaStorageFormat.CSV);

            PathService.Init(Path.Combine(AppDir, "OBDETO.exe"));
            StructTreeCache.Clear();
            StructTreeCache.Init(Meta, eLangs.EN, null, null);
        }

        public void Dispose()
        {
            StructTreeCache.Clear();
            try { Directory.Delete(AppDir, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }

    [Collection("program")]
    public class LegacyImportTests
    {
        readonly ProgramFixture _fx;
        public LegacyImportTests(ProgramFixture fx) { _fx = fx; }

        static string Sample(string name) => Path.Combine(ProgramFixture.BinDir, "Samples", name);

        /// <summary>A new database with one folder to import into, as the import wizard gets it.</summary>
        string NewDatabase()
        {
            string dir = Path.Combine(_fx.AppDir, "db-" + Guid.NewGuid().ToString("N"));
            FeederDatabase.CreateEmptyAndSave(dir);
            var db = FeederDatabase.Load(dir);
            db.Nodes.Add(db.NewFolder("Imported", db.Nodes.First()));
            db.Save();
            return dir;
        }

        /// <summary>Scan, config and import as frmImportWizard does it.</summary>
        LegacyImportIPCServer Import(string src, string dbDir, bool loopback, out LegacyImportCfg cfg)
        {
            var collector = new LegacyXmlFileCollector(src, _fx.Meta);
            collector.Load(null);
            var db = FeederDatabase.Load(dbDir);
            cfg = collector.CreateImportConfig(Importer.CreateTempDir(db.RootDir), eLangs.EN);
            var server = new LegacyImportIPCServer(cfg, db.Nodes.OfType<FolderNode>().Single(), true);
            if (loopback) server.RunLoopback(); else server.Run();
            return server;
        }

        [Fact]
        public void Cm15FileImportsInFullThroughLegacyImporterExe()
        {
            string src = Sample("CM15.legacy.xml");
            Assert.True(LegacyXmlImporter.IsLegacyXmlFile(src));
            string dbDir = NewDatabase();

            LegacyImportCfg cfg;
            var server = Import(src, dbDir, false, out cfg);

            var db = FeederDatabase.Load(dbDir);
            var feeder = db.Nodes.OfType<FeederNode>().Single();
            Assert.Equal("Feeder CM15", feeder.Name);
            Assert.Equal(feeder.Name, server.ImportedRootNode.Name);
            Assert.Equal(60u, feeder.RatedFrequency);
            Assert.Equal(10.5, feeder.RatedVoltage);
            var rec = db.Nodes.OfType<RecloserNode>().Single();
            Assert.Equal("R1", rec.Name);
            Assert.Equal(eDevSeries.CM15, rec.Series);
            Assert.Equal("1234", rec.DeviceId);
            Assert.Equal(1, rec.MaxSessionId);
            Assert.False(Directory.Exists(cfg.TempDBDir));
            // the legacy system setting was saved with the recloser's settings
            var subFunc = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM15).Nodes.Single(o => o.FullPath.EndsWith(".Sys.Settings.SubFunc"));
            Assert.Equal(250, CM15Settings.Load(rec, eCMSettingsKinds.Offline, null).GetVal(subFunc, null).AsDouble);
        }

        [Fact]
        public void Rc5FileImportsInFullThroughRunLoopback()
        {
            string src = Sample("RC5.legacy.xml");
            Assert.True(LegacyXmlImporter.IsLegacyXmlFile(src));
            string dbDir = NewDatabase();

            LegacyImportCfg cfg;
            Import(src, dbDir, true, out cfg);

            var db = FeederDatabase.Load(dbDir);
            var feeder = db.Nodes.OfType<FeederNode>().Single();
            Assert.Equal("Feeder RC5", feeder.Name);
            Assert.Equal(50u, feeder.RatedFrequency);
            Assert.Equal(20, feeder.RatedVoltage);
            var rec = db.Nodes.OfType<RecloserNode>().Single();
            Assert.Equal(eDevSeries.RC5, rec.Series);
            Assert.Equal("5555", rec.DeviceId);
            Assert.Equal(1, rec.MaxSessionId);
            Assert.NotEmpty(Directory.GetFiles(rec.NodeDir, "*.xml", SearchOption.AllDirectories));
        }

        [Fact]
        public void Rc5FeederWithoutSettingsOfItsOwnImportsItsRecloser()
        {
            // the feeder holds only its reclosers, no configuration node
            string src = Path.Combine(_fx.AppDir, "rc5-feeder-no-config.xml");
            string text = File.ReadAllText(Sample("RC5.legacy.xml"));
            int cfgStart = text.IndexOf("<Node Key=\"CFG-RC5\"");
            File.WriteAllText(src, text.Remove(cfgStart, text.IndexOf("<Node Key=\"RECS-RC5\"") - cfgStart));
            string dbDir = NewDatabase();

            LegacyImportCfg cfg;
            Import(src, dbDir, true, out cfg);

            var rec = FeederDatabase.Load(dbDir).Nodes.OfType<RecloserNode>().Single();
            Assert.Equal("5555", rec.DeviceId);
        }

        [Fact]
        public void CancelledImportLeavesTheDatabaseAndRemovesTheTempDatabase()
        {
            string dbDir = NewDatabase();
            var collector = new LegacyXmlFileCollector(Sample("CM15.legacy.xml"), _fx.Meta);
            collector.Load(null);
            var db = FeederDatabase.Load(dbDir);
            var cfg = collector.CreateImportConfig(Importer.CreateTempDir(db.RootDir), eLangs.EN);
            var server = new LegacyImportIPCServer(cfg, db.Nodes.OfType<FolderNode>().Single(), true);
            var wrk = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            wrk.CancelAsync();

            server.Run(wrk);

            Assert.Null(server.ImportedRootNode);
            Assert.Empty(FeederDatabase.Load(dbDir).Nodes.OfType<FeederNode>());
            Assert.False(Directory.Exists(cfg.TempDBDir));
        }

        [Fact]
        public void SettingsOnlyImportMapsLegacyPropsToSettings()
        {
            var importer = LegacyXmlImporter.SettingsOnlyImporter(Sample("CM15.legacy.xml"), _fx.Meta);
            importer.Process();

            var stngs = importer.Recloser_x_Settings.Single().Value;
            var subFunc = StructTreeCache.GetPreloadedStngsTree(eDevSeries.CM15).Nodes.Single(o => o.FullPath.EndsWith(".Sys.Settings.SubFunc"));
            var val = stngs.GetVal(subFunc, null);
            Assert.NotNull(val);
            Assert.Equal(250, val.AsDouble);
        }

        [Fact]
        public void DamagedFileIsReportedAsTheImportError()
        {
            string good = Sample("CM15.legacy.xml");
            string bad = Path.Combine(_fx.AppDir, "damaged.xml");
            string text = File.ReadAllText(good);
            File.WriteAllText(bad, text.Substring(0, text.IndexOf("<Node Key=\"FR-CM15\"")));

            // scanning stops at the damage
            Assert.ThrowsAny<XmlException>(() => new LegacyXmlFileCollector(bad, _fx.Meta).Load(null));

            // the helper process reports it back, and nothing is imported
            string dbDir = NewDatabase();
            var collector = new LegacyXmlFileCollector(good, _fx.Meta);
            collector.Load(null);
            var db = FeederDatabase.Load(dbDir);
            var cfg = collector.CreateImportConfig(Importer.CreateTempDir(db.RootDir), eLangs.EN);
            cfg.SrcPath = bad;
            var server = new LegacyImportIPCServer(cfg, db.Nodes.OfType<FolderNode>().Single(), true);
            var ex = Assert.ThrowsAny<Exception>(() => server.Run());
            Assert.Contains("end of file", ex.Message);
            Assert.Empty(FeederDatabase.Load(dbDir).Nodes.OfType<FeederNode>());
            if (Directory.Exists(cfg.TempDBDir)) Directory.Delete(cfg.TempDBDir, true);
        }
    }
}
