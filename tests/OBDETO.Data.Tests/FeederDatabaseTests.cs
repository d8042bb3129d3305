using System;
using System.IO;
using System.Linq;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace OBDETO.Data.Tests
{
    public class FeederDatabaseTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "obdeto_fdb_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        [Fact]
        public void CreateAddSaveAndLoadAgain()
        {
            FeederDatabase.CreateEmptyAndSave(_dir);
            FeederDatabase db = FeederDatabase.Load(_dir);
            BaseNode root = db.GetRootNode();
            FolderNode folder = db.NewFolder("Region", root);
            FeederNode feeder = db.NewFeeder(new FeederNode { Name = "Feeder A" }, folder);
            RecloserNode recloser = db.NewRecloser(new RecloserNode("RC-1", eDevSeries.RC5, 1), feeder);
            FileNode doc = db.NewDocument("Report", feeder, "txt");
            db.Nodes.AddRange(new BaseNode[] { folder, feeder, recloser, doc });
            db.Save();

            FeederDatabase loaded = FeederDatabase.Load(_dir);

            Assert.IsType<DatabaseNode>(loaded.GetRootNode());
            Assert.Equal(new[] { "Region" }, loaded.GetRootNode().GetChilds().Select(o => o.Name));
            BaseNode lFeeder = loaded.Nodes.Single(o => o is FeederNode);
            Assert.Equal("Region", lFeeder.GetParent().Name);
            var lRecloser = (RecloserNode)loaded.Nodes.Single(o => o is RecloserNode);
            Assert.Equal(eDevSeries.RC5, lRecloser.Series);
            Assert.Same(lFeeder, lRecloser.GetFeeder());
            Assert.True(Directory.Exists(lRecloser.NodeDir));
            var lDoc = (FileNode)loaded.Nodes.Single(o => o is FileNode);
            Assert.True(File.Exists(lDoc.GetLinkedFilePath()));
            Assert.Equal(recloser.vId, lRecloser.vId);
            // New ids go on from the highest stored one.
            Assert.Equal(doc.Id + 1, loaded.NewFolder("Next", loaded.GetRootNode()).Id);
        }

        [Fact]
        public void LoadOfMissingDatabaseGivesNullAndPlaceholderCannotBeRenamed()
        {
            Assert.Null(FeederDatabase.Load(_dir));
            FeederDatabase placeholder = FeederDatabase.LoadNotExisting(_dir);
            BaseNode root = placeholder.GetRootNode();
            Assert.IsType<NotFoundDatabaseNode>(root);
            Assert.False(FeederDatabase.CanRename(root));
            Assert.False(FeederDatabase.CanCopy(root));
            Assert.False(FeederDatabase.CanRename(null));
            Assert.True(FeederDatabase.CanRename(FeederDatabase.CreateEmpty().GetRootNode()));
        }

        [Fact]
        public void NamesAreMadeUniqueAmongSiblingsIgnoringCase()
        {
            FeederDatabase db = FeederDatabase.CreateEmpty();
            BaseNode root = db.GetRootNode();
            FolderNode first = db.NewFolder("Folder", root);
            db.Nodes.Add(first);
            FolderNode second = db.NewFolder("folder", root);
            db.Nodes.Add(second);
            FolderNode third = db.NewFolder("Folder", root);
            db.Nodes.Add(third);
            // The same name under another parent is free.
            FolderNode nested = db.NewFolder("Folder", first);

            Assert.Equal(new[] { "Folder", "folder (1)", "Folder (2)", "Folder" }, new[] { first.Name, second.Name, third.Name, nested.Name });
            Assert.Equal(new[] { 1, 2, 3 }, new[] { first.Position, second.Position, third.Position });
        }

        [Fact]
        public void NodesAreOnlyPlacedWhereTheTreeAllows()
        {
            FeederDatabase db = FeederDatabase.CreateEmpty();
            BaseNode root = db.GetRootNode();
            Assert.Throws<Exception>(() => db.NewRecloser(new RecloserNode("RC", eDevSeries.RC5, 1), null, false));
            FolderNode folder = db.NewFolder("F", root);
            Assert.False(FeederDatabase.CanContainsRecloser(folder));
            Assert.False(FeederDatabase.CanContains(folder, new DatabaseNode()));
            Assert.True(FeederDatabase.CanImportInto(null));
            Assert.False(FeederDatabase.CanCut(root));
        }

        [Fact]
        public void EverySettingsObjectHasItsFileInTheSettingsFolder()
        {
            FeederDatabase.CreateEmptyAndSave(_dir);
            FeederDatabase db = FeederDatabase.Load(_dir);
            FeederNode feeder = db.NewFeeder(new FeederNode { Name = "Feeder" }, db.GetRootNode());
            RecloserNode recloser = db.NewRecloser(new RecloserNode("RC-1", eDevSeries.CM18, 1), feeder);
            var wkos = new[] { eWellknownObjects.SysStngs, eWellknownObjects.ProtStngs, eWellknownObjects.CommsStngs, eWellknownObjects.UDDGStngs,
                eWellknownObjects.EnergyMeterStngs, eWellknownObjects.ProtConf, eWellknownObjects.FuncConf };

            foreach (eWellknownObjects wko in wkos)
            {
                string path = recloser.GetSettingPath(wko, eCMSettingsKinds.Current, true);
                Assert.Equal(wko + ".current.xml", Path.GetFileName(path));
                Assert.Equal("Settings", Path.GetFileName(Path.GetDirectoryName(path)));
            }
            Assert.Throws<Exception>(() => recloser.GetSettingPath(eWellknownObjects.EventLog, eCMSettingsKinds.Current));
        }
    }
}
