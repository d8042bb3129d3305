using System.Linq;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>A legacy XML of a feeder with two RC5 reclosers imported into a folder. Run under Xvfb.</summary>
    [Collection("ui")]
    public class LegacyXmlImportTests
    {
        [Fact] public void LegacyXmlImportedIntoAFolderGivesTheFeederWithBothReclosers() { Ui.RunInOwnDomain(typeof(LegacyXmlImportTests), nameof(Run)); }

        static void Run()
        {
            DatabaseNode db;
            var f = ImportExportTests.StartWithDatabase(out db);
            try
            {
                ImportExportTests.Select(f, db);
                Ui.Invoke(f, "bbiNewFolder_ItemClick");
                var folder = ImportExportTests.Tree(f).GetAll<FolderNode>().Single();
                ImportExportTests.Select(f, folder);
                ImportExportTests.Import(f, ImportExportTests.LegacySample("RC5.feeder.legacy.xml"));
                var feeder = Assert.Single(ImportExportTests.Tree(f).GetAll<FeederNode>());
                Assert.Equal("North Feeder", feeder.Name);
                Assert.Same(folder, feeder.GetParent());
                Assert.Equal(new[] { "R1", "R2" }, ImportExportTests.Tree(f).GetAll<RecloserNode>().Where(o => o.GetParent() == feeder).Select(o => o.Name).OrderBy(o => o));
                Assert.Equal(2, FeederDatabase.Load(db.FDb.RootDir).Nodes.OfType<RecloserNode>().Count());
            }
            finally { Ui.Close(f); }
        }
    }
}
