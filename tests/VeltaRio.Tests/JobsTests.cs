using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using MellaVan.Data;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The jobs of the desktop manager, each through frmMain and the dialogs its menus open. Run under Xvfb.
    /// </summary>
    [Collection("ui")]
    public class JobsTests
    {
        static FeederTree Tree(frmMain f) { return (FeederTree)Ui.Get(f, "Tree"); }

        static void Select(frmMain f, BaseNode node)
        {
            var bs = (BindingSource)Ui.Get(f, "bsDBNodes");
            bs.Position = bs.IndexOf(node);
            Assert.Same(node, bs.Current);
        }

        // frmMain's header parses Application.ProductVersion, which is the entry assembly's (the test
        // runner's) version; in an AppDomain of its own there is no entry assembly, so it is VeltaRio's.
        [Fact] public void StartupLoadsMetabaseAndDatabaseTree() { Ui.RunInOwnDomain(typeof(JobsTests), nameof(Startup)); }
        [Fact] public void NewDatabaseFolderFeederAndRecloserFromTheMenus() { Ui.RunInOwnDomain(typeof(JobsTests), nameof(NewNodes)); }
        [Fact] public void FirstDatabaseFromTheStartLinkGoesToTheOfferedFolder() { Ui.RunInOwnDomain(typeof(JobsTests), nameof(FirstDatabase)); }
        [Fact] public void LanguageSwitchRelocalizesTheMainWindowAndIsSaved() { Ui.RunInOwnDomain(typeof(JobsTests), nameof(LanguageSwitch)); }

        static Metabase meta;
        static Metabase Meta
        {
            get
            {
                Ui.Init();
                return meta ?? (meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: true));
            }
        }

        static void Startup()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));

            var f = Ui.StartMain(dir);
            try
            {
                Assert.NotNull(Ui.Get(f, "Meta"));
                var db = Assert.Single(Tree(f).GetAll<DatabaseNode>());
                Assert.Equal("Grid", db.Name);
                // The tree shows it, and focusing it there shows the database's board.
                var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
                var node = Assert.Single(tl.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>());
                tl.FocusedNode = node;
                Assert.Same(db, ((BindingSource)Ui.Get(f, "bsDBNodes")).Current);
                Assert.Same(Ui.Get(f, "pageDatabase"), ((DevExpress.XtraTab.XtraTabControl)Ui.Get(f, "xtraTabControl1")).SelectedTabPage);
            }
            finally { Ui.Close(f); }
        }

        static void NewNodes()
        {
            var parent = Ui.TempDir();
            var f = Ui.StartMain();
            try
            {
                Ui.WhenOpen<frmDatabaseEditor>(d =>
                {
                    ((TextBox)Ui.Get(d, "teName")).Text = "Substation 1";
                    ((TextBox)Ui.Get(d, "teFolder")).Text = parent;
                    Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty);
                });
                Ui.Invoke(f, "bbiNewDatabase_ItemClick");
                var db = Assert.Single(Tree(f).GetAll<DatabaseNode>());
                Assert.Equal("Substation 1", db.Name);
                Assert.True(FeederDatabase.Exists(Path.Combine(parent, "Substation 1")));
                Assert.Contains(Path.Combine(parent, "Substation 1"), Ui.GetSetting<StringCollection>("DbDirs").Cast<string>());

                Select(f, db);
                Ui.Invoke(f, "bbiNewFolder_ItemClick");
                var folder = Assert.Single(Tree(f).GetAll<FolderNode>());

                Select(f, folder);
                Ui.WhenOpen<frmFeederEditor>(d => Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty));
                Ui.Invoke(f, "bbiNewFeeder_ItemClick");
                var feeder = Assert.Single(Tree(f).GetAll<FeederNode>());
                Assert.Same(folder, feeder.GetParent());

                Select(f, feeder);
                Ui.WhenOpen<frmRecloserEditor>(d =>
                {
                    ((Control)Ui.Get(d, "teDeviceID")).Text = "1001";
                    Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty);
                });
                Ui.Invoke(f, "bbiNewRecloser_ItemClick");
                var recloser = Assert.Single(Tree(f).GetAll<RecloserNode>());
                Assert.Equal("1001", recloser.DeviceId);
                Assert.Same(feeder, recloser.GetParent());
                Select(f, recloser);
                Assert.Same(Ui.Get(f, "pageRC5Recloser"), ((DevExpress.XtraTab.XtraTabControl)Ui.Get(f, "xtraTabControl1")).SelectedTabPage);
            }
            finally { Ui.Close(f); }
        }

        // A new user: no databases, so the tree is hidden and its menu commands are off; the "New database"
        // link beside it opens the editor, which offers My Documents\OBDETO Lite\Databases (made on OK).
        static void FirstDatabase()
        {
            bool existed = Directory.Exists(PathService.MyDocumentsDir);
            var f = Ui.StartMain();
            try
            {
                string offered = null;
                Ui.WhenOpen<frmDatabaseEditor>(d =>
                {
                    offered = ((TextBox)Ui.Get(d, "teFolder")).Text;
                    ((TextBox)Ui.Get(d, "teName")).Text = "First " + Guid.NewGuid().ToString("N");
                    Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty);
                });
                Ui.Invoke(Ui.Get(f, "ctrlStartWork1"), "RaiseCommand", ctrlStartWorkNewDatabase());
                Assert.Equal(PathService.DefaultDatabasesDir, offered);
                var db = Assert.Single(Tree(f).GetAll<DatabaseNode>());
                Assert.True(FeederDatabase.Exists(Path.Combine(offered, db.Name)));
            }
            finally
            {
                Ui.Close(f);
                if (!existed && Directory.Exists(PathService.MyDocumentsDir))
                    Directory.Delete(PathService.MyDocumentsDir, true);
            }
        }

        static object ctrlStartWorkNewDatabase() { return VeltaRio.Controls.ctrlStartWork.eCommands.NewDatabase; }

        static void LanguageSwitch()
        {
            var f = Ui.StartMain();
            try
            {
                var about = (DevExpress.XtraBars.BarItem)Ui.Get(f, "bbiAbout");
                var en = about.Caption;
                ((DevExpress.XtraBars.BarEditItem)Ui.Get(f, "beiLang")).EditValue = new CultureInfo("ru");
                Ui.Pump(300);
                Assert.NotEqual(en, about.Caption);
                Assert.Equal("RU", Ui.GetSetting<string>("Language"));
            }
            finally
            {
                Ui.SetSetting("Language", "");
                Ui.Close(f);
                Ui.Init();
            }
        }

        [Fact]
        public void AboutShowsMetabaseVersionAndRevealsDeveloperModeOnSecondHeaderClick()
        {
            var meta = Meta;
            using (var f = new frmAbout(meta, eLangs.EN, false, eBuildTypes.Release))
            {
                f.Show();
                Ui.Pump(200);
                Assert.Equal(meta.Version.ToString(), ((Control)Ui.Get(f, "teMetabaseVer")).Text);
                var devMode = (DevExpress.XtraLayout.LayoutControlItem)Ui.Get(f, "lciDevMode");
                Assert.NotEqual(DevExpress.XtraLayout.Utils.LayoutVisibility.Always, devMode.Visibility);
                Ui.Invoke(f, "llHeader_Click", null, EventArgs.Empty);
                Assert.NotEqual(DevExpress.XtraLayout.Utils.LayoutVisibility.Always, devMode.Visibility);
                Ui.Invoke(f, "llHeader_Click", null, EventArgs.Empty);
                Assert.Equal(DevExpress.XtraLayout.Utils.LayoutVisibility.Always, devMode.Visibility);
                Ui.Pump(200);
            }
        }

        [Fact]
        public void OptionsSavesTheChosenLanguage()
        {
            Ui.Init();
            try
            {
                using (var f = new frmOptions())
                {
                    f.Show();
                    var cb = (ComboBox)Ui.Get(f, "cbLanguage");
                    Assert.Equal(5, cb.Items.Count);
                    cb.SelectedIndex = cb.Items.Count - 1;
                    Assert.True(f.Save());
                }
                Assert.Equal("RU", Ui.GetSetting<string>("Language"));
            }
            finally { Ui.SetSetting("Language", ""); }
        }

        [Fact]
        public void SupportedFirmwaresListsEachSeriesFromTheMetabase()
        {
            var meta = Meta;
            using (var f = new frmSupportedFirmwares(meta, eLangs.EN, false))
            {
                f.Show();
                var items = ((ListView)Ui.Get(f, "lvFirmwares")).Items.Cast<ListViewItem>().ToArray();
                Assert.Equal(meta.FWVersions.Count(), items.Length);
                Assert.Contains(items, o => o.Text == "CM15" && o.SubItems[1].Text == "13.0");
            }
        }
    }
}
