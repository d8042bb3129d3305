using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Controls;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>The export wizard and the import wizard (export file and legacy XML) from frmMain's menu.</summary>
    [Collection("ui")]
    public class ImportExportTests
    {
        [Fact] public void ExportedFolderImportsBackWithItsDocumentAndTheKindFilterGatesNext() { Ui.RunInOwnDomain(typeof(ImportExportTests), nameof(ExportImport)); }
        [Fact] public void LegacyXmlImportsItsFeederAndRecloser() { Ui.RunInOwnDomain(typeof(ImportExportTests), nameof(LegacyXml)); }
        [Fact] public void AnXmlFileThatIsNotLegacyIsRefused() { Ui.RunInOwnDomain(typeof(ImportExportTests), nameof(UnknownXml)); }
        [Fact] public void CancelWhileTheFileLoadsShowsTheCancelledPage() { Ui.RunInOwnDomain(typeof(ImportExportTests), nameof(CancelWhileLoading)); }

        internal static FeederTree Tree(frmMain f) { return (FeederTree)Ui.Get(f, "Tree"); }

        internal static void Select(frmMain f, BaseNode node)
        {
            var bs = (BindingSource)Ui.Get(f, "bsDBNodes");
            bs.Position = bs.IndexOf(node);
        }

        internal static frmMain StartWithDatabase(out DatabaseNode db)
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var f = Ui.StartMain(dir);
            db = Tree(f).GetAll<DatabaseNode>().Single();
            return f;
        }

        /// <summary>Runs the import wizard on the file into the current node, answering it as a user: Next, then Finish.</summary>
        internal static void Import(frmMain f, string file, Action<frmImportWizard> onWelcome = null)
        {
            UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(f, "openFileDialog1"), file);
            Ui.WhenOpen<frmImportWizard>(w =>
            {
                var wizard = (WizardControl)Ui.Get(w, "wizardControl1");
                Ui.WaitFor(() => w.Collector != null, 30);
                onWelcome?.Invoke(w);
                UiDialogs.Shot("import-wizard-" + Path.GetExtension(file).TrimStart('.'));
                // Next and Finish are one button of the wizard, shown on each page.
                var next = (Button)Ui.Get(wizard, "BtnNext");
                Assert.True(next.Visible && next.Enabled);
                next.PerformClick();
                Ui.WaitFor(() => wizard.SelectedPage == Ui.Get(w, "pageCompletition"), 60);
                Assert.NotNull(w.ResultRootNode);
                Ui.Pump(200);
                Assert.True(next.Visible && next.Enabled);
                next.PerformClick();
            });
            Ui.Invoke(f, "bbiImport_ItemClick");
        }

        static void ExportImport()
        {
            DatabaseNode db;
            var f = StartWithDatabase(out db);
            try
            {
                Select(f, db);
                Ui.Invoke(f, "bbiNewFolder_ItemClick");
                var folder = Tree(f).GetAll<FolderNode>().Single();
                var doc = db.FDb.NewDocument("notes", folder, ".txt");
                File.WriteAllText(doc.GetLinkedFilePath(), "relay settings");
                ((FeederDatabase)db.FDb).Nodes.Add(doc);
                Tree(f).Nodes.Add(doc);
                db.FDb.Save();

                var zip = Path.Combine(Ui.TempDir(), "folder.zip");
                Select(f, folder);
                Ui.WhenOpen<frmExportWizard>(w =>
                {
                    Ui.WaitFor(() => Ui.Get(w, "Collector") != null, 30);
                    ((TextBox)Ui.Get(w, "teFile")).Text = zip;
                    UiDialogs.Shot("export-wizard");
                    UiDialogs.WhenMessageBox(DialogResult.OK);
                    Ui.Invoke(w, "bExport_Click", null, EventArgs.Empty);
                });
                Ui.Invoke(f, "bbiExport_ItemClick");
                Assert.True(File.Exists(zip));

                // Imported into the database: a second folder with the document in it.
                Select(f, db);
                Import(f, zip, w =>
                {
                    var filter = (ctrlFileKindFilter)Ui.Get(w, "ctrlImportOptions");
                    var welcome = (BaseWizardPage)Ui.Get(w, "pageWelcome");
                    Assert.True(welcome.AllowNext);
                    filter.SetCheckedFlags(eExpDataTypes.None);
                    Assert.False(welcome.AllowNext);
                    filter.SetCheckedFlags(eExpDataTypes.Settings | eExpDataTypes.Documents);
                    Assert.True(welcome.AllowNext);
                });
                var folders = Tree(f).GetAll<FolderNode>();
                Assert.Equal(2, folders.Length);
                var imported = folders.Single(o => o != folder);
                var importedDoc = Assert.Single(Tree(f).GetAll<FileNode>(), o => o.GetParent() == imported);
                Assert.Equal("relay settings", File.ReadAllText(importedDoc.GetLinkedFilePath()));
            }
            finally { Ui.Close(f); }
        }

        internal static string LegacySample(string name)
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ImportExportTests).Assembly.Location), "..", "..", "..", "OBDETO.Tests", "Samples", name));
        }

        static void LegacyXml()
        {
            DatabaseNode db;
            var f = StartWithDatabase(out db);
            try
            {
                Select(f, db);
                Ui.Invoke(f, "bbiNewFolder_ItemClick");
                var folder = Tree(f).GetAll<FolderNode>().Single();
                Select(f, folder);
                Import(f, LegacySample("RC5.legacy.xml"));
                var feeder = Assert.Single(Tree(f).GetAll<FeederNode>());
                Assert.Equal("Feeder RC5", feeder.Name);
                Assert.Same(folder, feeder.GetParent());
                var rec = Assert.Single(Tree(f).GetAll<RecloserNode>());
                Assert.Same(feeder, rec.GetParent());
                Assert.Single(FeederDatabase.Load(db.FDb.RootDir).Nodes.OfType<RecloserNode>());
            }
            finally { Ui.Close(f); }
        }

        /// <summary>Cancel pressed as soon as the wizard shows, while its file is still being loaded.</summary>
        static void CancelWhileLoading()
        {
            DatabaseNode db;
            var f = StartWithDatabase(out db);
            try
            {
                var w = new frmImportWizard(LegacySample("RC5.legacy.xml"), true, Tree(f), (MellaVan.Data.Metabase)Ui.Get(f, "Meta"), CYDENOR.Common.eLangs.EN, db);
                var wizard = (WizardControl)Ui.Get(w, "wizardControl1");
                w.Shown += (s, e) => ((Button)Ui.Get(wizard, "BtnCancel")).PerformClick();
                w.ShowDialog(f);
                Ui.WaitFor(() => !((BackgroundWorker)Ui.Get(w, "worker")).IsBusy, 30);
                Ui.Pump(300);
                Assert.Null(w.Collector);
                Assert.Equal(OBDETO.Localization.T.S88.Get(CYDENOR.Common.eLangs.EN), ((BaseWizardPage)Ui.Get(w, "pageCompletition")).Text);
                w.Dispose();
            }
            finally { Ui.Close(f); }
        }

        static void UnknownXml()
        {
            DatabaseNode db;
            var f = StartWithDatabase(out db);
            try
            {
                var xml = Path.Combine(Ui.TempDir(), "other.xml");
                File.WriteAllText(xml, "<settings/>");
                Select(f, db);
                string error = null;
                UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(f, "openFileDialog1"), xml);
                UiDialogs.WhenMessageBox(DialogResult.OK, t => error = t);
                Ui.Invoke(f, "bbiImport_ItemClick");
                Assert.NotNull(error);
                Assert.Empty(Application.OpenForms.OfType<frmImportWizard>());
            }
            finally { Ui.Close(f); }
        }
    }
}
