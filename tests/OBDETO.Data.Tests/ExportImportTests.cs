using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.Data.Tests
{
    public class ExportImportTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_exp_" + Guid.NewGuid().ToString("N"));
        private readonly FeederDatabase _src;
        private readonly FolderNode _folder;
        private readonly RecloserNode _recloser;
        private readonly FileNode _doc;

        public ExportImportTests()
        {
            string srcDir = Path.Combine(_dir, "src");
            FeederDatabase.CreateEmptyAndSave(srcDir);
            _src = FeederDatabase.Load(srcDir);
            _folder = _src.NewFolder("Region", _src.GetRootNode());
            _src.Nodes.Add(_folder);
            var feeder = _src.NewFeeder(new FeederNode { Name = "Feeder A" }, _folder);
            _src.Nodes.Add(feeder);
            _recloser = _src.NewRecloser(new RecloserNode("RC-1", eDevSeries.RC5, 1) { DeviceId = "42" }, feeder);
            _src.Nodes.Add(_recloser);
            _doc = _src.NewDocument("Report", feeder, "txt");
            _src.Nodes.Add(_doc);
            _src.Save();
            File.WriteAllText(_doc.GetLinkedFilePath(), "report");
            File.WriteAllText(Path.Combine(_recloser.GetSpecialDir(eWellknownObjects.Setting, true), "Setting.current.xml"), "<current/>");
            File.WriteAllText(_recloser.GetDownloadPath(3, 1, eWellknownObjects.Setting, true), "<downloaded/>");
            string journal = _recloser.GetLastJournalPath(eWellknownObjects.Log);
            Directory.CreateDirectory(Path.GetDirectoryName(journal));
            File.WriteAllText(journal, "line");
            File.WriteAllText(_recloser.GetNextJournalVolumePath(eWellknownObjects.Log), "line");
        }

        public void Dispose()
        {
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        private static BackgroundWorker Worker()
        {
            return new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        }

        private string Export(BaseNode node, eExpDataTypes flags)
        {
            var collector = new ExportFileCollector(node, null);
            collector.Load(Worker());
            collector.Flags = flags;
            string zip = Path.Combine(_dir, "export.zip");
            new Exporter(node, zip, collector, "test export").Process(Worker());
            return zip;
        }

        private static string Rel(string root, string path)
        {
            return path.Substring(root.Length + 1);
        }

        [Fact]
        public void ExportFolderAndImportIntoNewDatabase()
        {
            string zip = Export(_folder, eExpDataTypes.All);
            var dstDir = Path.Combine(_dir, "dst");
            FeederDatabase.CreateEmptyAndSave(dstDir);
            FeederDatabase dst = FeederDatabase.Load(dstDir);

            var collector = new ImportFileCollector(zip);
            collector.Load(Worker());
            Assert.Equal("Region", collector.Manifest.GetRootNode().Name);
            var importer = new Importer(collector, dst.GetRootNode());
            importer.Process(Worker());

            FeederDatabase loaded = FeederDatabase.Load(dstDir);
            var folder = loaded.GetRootNode().GetChilds().Single();
            Assert.Equal("Region", folder.Name);
            var feeder = folder.GetChilds().OfType<FeederNode>().Single();
            var recloser = feeder.GetChilds().OfType<RecloserNode>().Single();
            Assert.Equal("42", recloser.DeviceId);
            var doc = feeder.GetChilds().OfType<FileNode>().Single();
            Assert.Equal("report", File.ReadAllText(doc.GetLinkedFilePath()));
            Assert.True(File.Exists(Path.Combine(recloser.GetSpecialDir(eWellknownObjects.Setting), "Setting.current.xml")));
            Assert.True(File.Exists(recloser.GetDownloadPath(3, 1, eWellknownObjects.Setting)));
            Assert.True(File.Exists(recloser.GetLastJournalPath(eWellknownObjects.Log)));
        }

        [Fact]
        public void CollectorSortsFilesByDataType()
        {
            var collector = new ExportFileCollector(_folder, null);
            collector.Load(Worker());
            string root = _src.RootDir;
            Func<eExpDataTypes, string[]> names = t => collector.GetFiles(t).Select(o => o.Name).OrderBy(o => o).ToArray();

            Assert.Equal(new[] { "Setting.current.xml" }, names(eExpDataTypes.Settings));
            Assert.Equal(new[] { Path.GetFileName(_recloser.GetDownloadPath(3, 1, eWellknownObjects.Setting)) }, names(eExpDataTypes.History));
            string journal = Path.GetFileName(_recloser.GetLastJournalPath(eWellknownObjects.Log));
            Assert.Equal(new[] { journal.Replace(".last.", ".1."), journal }.OrderBy(o => o), names(eExpDataTypes.Journals));
            Assert.Equal(new[] { "Report.txt" }, names(eExpDataTypes.Documents));

            collector.HistoryMinDate = DateTime.Now.AddDays(1);
            Assert.False(collector.HasFiles(eExpDataTypes.History));
            collector.SelectedNode_vIds = new[] { _doc.vId };
            collector.Flags = eExpDataTypes.Documents | eExpDataTypes.Settings;
            Assert.Equal(new[] { _doc.GetLinkedFilePath() }, collector.GetAllPaths());
        }

        [Fact]
        public void ExportWithoutDocumentsLeavesDocumentNodesOut()
        {
            string zip = Export(_folder, eExpDataTypes.Settings);

            var collector = new ImportFileCollector(zip);
            collector.Load(Worker());

            Assert.DoesNotContain(collector.Manifest.Nodes, o => o is FileNode);
            Assert.Equal(3, collector.Manifest.Nodes.Count);
            // Only the settings file of the recloser was packed.
            Assert.Equal(new[] { "Setting.current.xml" }, collector.GetFiles(eExpDataTypes.Settings).Select(o => o.Name));
            Assert.False(collector.HasFiles(eExpDataTypes.History));
        }

        [Fact]
        public void ImportOfRecloserWithKnownDeviceIdBlanksIt()
        {
            string zip = Export(_folder, eExpDataTypes.Settings);
            var collector = new ImportFileCollector(zip);
            collector.Load(Worker());
            BaseNode dstFeeder = _recloser.GetFeeder();
            collector.CalcDeviceIdConflicts(dstFeeder);
            var importer = new Importer(collector, _src.GetRootNode());
            importer.Process(Worker());

            var imported = ((FolderNode)importer.ImportedRootNode).GetChilds(true).OfType<RecloserNode>().Single();
            Assert.Null(imported.DeviceId);
            Assert.Contains("Original DeviceId=42", imported.Description);
            Assert.Equal("Region (1)", importer.ImportedRootNode.Name);
        }
    }
}
