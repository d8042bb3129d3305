using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// Editing the database tree through frmMain's menu handlers: existing databases and documents,
    /// the clipboard, delete, rename, properties, move, refresh, search and the navigation panel.
    /// </summary>
    [Collection("ui")]
    public class TreeEditTests
    {
        static FeederTree Tree(frmMain f) { return (FeederTree)Ui.Get(f, "Tree"); }

        static void Select(frmMain f, BaseNode node)
        {
            var bs = (BindingSource)Ui.Get(f, "bsDBNodes");
            bs.Position = bs.IndexOf(node);
            Assert.Same(node, bs.Current);
        }

        static TreeView View(TreeList tl)
        {
            return (TreeView)typeof(TreeList).GetField("View", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tl);
        }

        /// <summary>The texts of the nodes the tree shows.</summary>
        static string[] Shown(TreeList tl)
        {
            Func<TreeNodeCollection, System.Collections.Generic.IEnumerable<TreeNode>> all = null;
            all = nodes => nodes.Cast<TreeNode>().SelectMany(o => new[] { o }.Concat(all(o.Nodes)));
            return all(View(tl).Nodes).Select(o => o.Text).ToArray();
        }

        /// <summary>The nodes of type T in the database file as saved.</summary>
        static T[] Saved<T>(string dir) where T : BaseNode { return FeederDatabase.Load(dir).Nodes.OfType<T>().ToArray(); }

        static void Click(frmMain f, string handler) { Ui.Invoke(f, handler + "_ItemClick"); }

        /// <summary>A database "Grid" with folders A and B, feeder "F1" in A and the tree shown.</summary>
        static frmMain StartWithFolders(out DatabaseNode db, out FolderNode a, out FolderNode b)
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var f = Ui.StartMain(dir);
            db = Tree(f).GetAll<DatabaseNode>().Single();
            Select(f, db);
            Click(f, "bbiNewFolder");
            a = Tree(f).GetAll<FolderNode>().Single();
            Select(f, db);
            Click(f, "bbiNewFolder");
            var first = a;
            b = Tree(f).GetAll<FolderNode>().Single(o => o != first);
            Select(f, a);
            Ui.WhenOpen<frmFeederEditor>(d => { ((TextBox)Ui.Get(d, "teName")).Text = "F1"; Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty); });
            Click(f, "bbiNewFeeder");
            return f;
        }

        [Fact] public void AddExistingDatabaseRefusesItTwiceAndDisablesAndEnablesIt() { Ui.RunInOwnDomain(typeof(TreeEditTests), nameof(AddExisting)); }
        [Fact] public void NewAndExistingDocumentAreAdded() { Ui.RunInOwnDomain(typeof(TreeEditTests), nameof(Documents)); }
        [Fact] public void CopyCutPasteAndDeleteMoveNodes() { Ui.RunInOwnDomain(typeof(TreeEditTests), nameof(Clipboard)); }
        [Fact] public void RenameInPlaceRefusesAnEmptyOrNotUniqueName() { Ui.RunInOwnDomain(typeof(TreeEditTests), nameof(Rename)); }
        [Fact] public void PropertiesEditTheFeederAndMoveUpDownReorders() { Ui.RunInOwnDomain(typeof(TreeEditTests), nameof(PropertiesAndMove)); }
        [Fact] public void RefreshSearchAndNavigationPanel() { Ui.RunInOwnDomain(typeof(TreeEditTests), nameof(RefreshSearchNavigation)); }

        static void AddExisting()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var file = Path.Combine(dir, FeederDatabase.FILE_DATABASE);
            var f = Ui.StartMain();
            try
            {
                var dlg = (OpenFileDialog)Ui.Get(f, "openFileDialog1");
                UiDialogs.WhenFileDialog(dlg, file);
                Click(f, "bbiAddExistingDatabase");
                var db = Assert.Single(Tree(f).GetAll<DatabaseNode>());
                Assert.Equal("Grid", db.Name);
                Assert.Contains(dir, Ui.GetSetting<StringCollection>("DbDirs").Cast<string>());
                UiDialogs.Shot("add-existing-database");

                string warning = null;
                UiDialogs.WhenFileDialog(dlg, file);
                UiDialogs.WhenMessageBox(DialogResult.OK, t => warning = t);
                Click(f, "bbiAddExistingDatabase");
                Assert.NotNull(warning);
                Assert.Single(Tree(f).GetAll<DatabaseNode>());

                Select(f, db);
                Click(f, "bbiDiattachDatabase");
                Assert.True(db.Detached);
                Assert.True(Saved<DatabaseNode>(dir).Single().Detached);
                UiDialogs.Shot("database-disabled");
                Click(f, "bbiAttachDatabase");
                Assert.False(db.Detached);
                Assert.False(Saved<DatabaseNode>(dir).Single().Detached);
            }
            finally { Ui.Close(f); }
        }

        static void Documents()
        {
            DatabaseNode db; FolderNode a, b;
            var f = StartWithFolders(out db, out a, out b);
            try
            {
                Select(f, a);
                Click(f, "bbiNewDocument");
                var doc = Assert.Single(Tree(f).GetAll<FileNode>());
                Assert.Same(a, doc.GetParent());
                Assert.True(File.Exists(doc.GetLinkedFilePath()));

                var src = Path.Combine(Ui.TempDir(), "notes.txt");
                File.WriteAllText(src, "relay settings");
                Select(f, b);
                UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(f, "openFileDialog1"), src);
                Click(f, "bbiAddExistingDocument");
                var notes = Tree(f).GetAll<FileNode>().Single(o => o != doc);
                Assert.Equal("notes", notes.Name);
                Assert.Same(b, notes.GetParent());
                Assert.Equal("relay settings", File.ReadAllText(notes.GetLinkedFilePath()));
                UiDialogs.Shot("document");
            }
            finally { Ui.Close(f); }
        }

        static void Clipboard()
        {
            DatabaseNode db; FolderNode a, b;
            var f = StartWithFolders(out db, out a, out b);
            try
            {
                var feeder = Tree(f).GetAll<FeederNode>().Single();
                // Copy: a second feeder under B; the original stays in A.
                Select(f, feeder);
                Click(f, "bbiCopy");
                Select(f, b);
                Click(f, "bbiPaste");
                var copy = Tree(f).GetAll<FeederNode>().Single(o => o != feeder);
                Assert.Same(b, copy.GetParent());
                Assert.Same(a, feeder.GetParent());

                // Cut: the original moves to B, and that is saved.
                Select(f, feeder);
                Click(f, "bbiCut");
                Assert.True(feeder.IsCutted);
                Select(f, b);
                Click(f, "bbiPaste");
                Assert.Equal(2, Tree(f).GetAll<FeederNode>().Count());
                Assert.Same(b, feeder.GetParent());
                Assert.Equal(2, Saved<FeederNode>(db.FDb.RootDir).Count(o => o.ParentId == b.Id));

                // Delete asks first; No keeps the node, Yes removes it.
                Select(f, copy);
                UiDialogs.WhenMessageBox(DialogResult.No);
                Click(f, "bbiDelete");
                Assert.Equal(2, Tree(f).GetAll<FeederNode>().Count());
                Select(f, copy);
                UiDialogs.WhenMessageBox(DialogResult.Yes);
                Click(f, "bbiDelete");
                Assert.Same(feeder, Tree(f).GetAll<FeederNode>().Single());
                Assert.Single(Saved<FeederNode>(db.FDb.RootDir));
            }
            finally { Ui.Close(f); }
        }

        static void Rename()
        {
            DatabaseNode db; FolderNode a, b;
            var f = StartWithFolders(out db, out a, out b);
            try
            {
                var tl = (TreeList)Ui.Get(f, "tlNodes");
                var view = View(tl);
                Func<string, string> rename = name =>
                {
                    string error = null;
                    UiDialogs.WhenMessageBox(DialogResult.OK, t => error = t);
                    tl.Focus();
                    Click(f, "bbiRename");
                    Ui.Pump(200);
                    var box = (TextBox)typeof(TreeView).GetField("edit_text_box", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    box.Text = name;
                    tl.CloseEditor();
                    Ui.Pump(500);
                    return error;
                };

                // Clicked in the tree, so the tree's own focus is on B.
                tl.FocusedNode = tl.FindNodeByKeyID(b.vId);
                Assert.Same(b, ((BindingSource)Ui.Get(f, "bsDBNodes")).Current);
                var bName = b.Name;
                Assert.NotNull(rename(""));
                Assert.Equal(bName, b.Name);
                Assert.NotNull(rename(a.Name));
                Assert.Equal(bName, b.Name);
                Assert.Null(rename("Switchgear"));
                Assert.Equal("Switchgear", b.Name);
                Assert.Equal("Switchgear", Saved<FolderNode>(db.FDb.RootDir).Single(o => o.Id == b.Id).Name);
            }
            finally { Ui.Close(f); }
        }

        static void PropertiesAndMove()
        {
            DatabaseNode db; FolderNode a, b;
            var f = StartWithFolders(out db, out a, out b);
            try
            {
                var feeder = Tree(f).GetAll<FeederNode>().Single();
                Select(f, feeder);
                Ui.WhenOpen<frmFeederEditor>(d =>
                {
                    // An empty name is refused: the editor stays open.
                    ((TextBox)Ui.Get(d, "teName")).Text = " ";
                    Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty);
                    Assert.True(d.Visible);
                    ((TextBox)Ui.Get(d, "teName")).Text = "Line 7";
                    Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty);
                });
                ((Control)Ui.Get(f, "tlNodes")).Focus();
                Click(f, "bbiProperties");
                Assert.Equal("Line 7", feeder.Name);
                Assert.Equal("Line 7", Saved<FeederNode>(db.FDb.RootDir).Single().Name);

                // B was made after A, so it stands below it; up swaps them, down swaps them back.
                Assert.True(a.Position < b.Position);
                Select(f, b);
                Click(f, "bbiMoveUp");
                Assert.True(b.Position < a.Position);
                Assert.True(Saved<FolderNode>(db.FDb.RootDir).Single(o => o.Id == b.Id).Position < a.Position);
                Click(f, "bbiMoveDown");
                Assert.True(a.Position < b.Position);
            }
            finally { Ui.Close(f); }
        }

        static void RefreshSearchNavigation()
        {
            DatabaseNode db; FolderNode a, b;
            var f = StartWithFolders(out db, out a, out b);
            try
            {
                // A feeder written to the file behind the program's back shows after Refresh.
                var fdb = FeederDatabase.Load(db.FDb.RootDir);
                var folderB = fdb.Nodes.OfType<FolderNode>().Single(o => o.Id == b.Id);
                fdb.Nodes.Add(fdb.NewFeeder(new FeederNode(0, null, "Outside"), folderB));
                fdb.Save();
                Click(f, "bbiRefresh");
                Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Get(f, "worker")).IsBusy && Tree(f) != null, 30);
                Ui.Pump(300);
                Assert.Contains(Tree(f).GetAll<FeederNode>(), o => o.Name == "Outside");

                // Search keeps the matching nodes and their parents in view.
                var tl = (TreeList)Ui.Get(f, "tlNodes");
                var search = (DevExpress.XtraEditors.BaseEdit)Ui.Get(f, "beSearch");
                search.EditValue = "outs";
                Ui.Pump(300);
                var shown = Shown(tl);
                Assert.Contains("Outside", shown);
                Assert.DoesNotContain("F1", shown);
                UiDialogs.Shot("search");
                search.EditValue = null;
                Ui.Pump(300);
                Assert.Contains("F1", Shown(tl));

                // Closing the navigation panel offers a button that brings it back.
                var pane = (DevExpress.XtraBars.Docking.DockPanel)Ui.Get(f, "dpanelLeftNav");
                var showItem = (DevExpress.XtraLayout.LayoutControlItem)Ui.Get(f, "lciShowPaneLeft");
                pane.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                Ui.Pump(200);
                Assert.Equal(DevExpress.XtraLayout.Utils.LayoutVisibility.Always, showItem.Visibility);
                UiDialogs.Shot("navigation-hidden");
                Ui.Invoke(f, "bShowPaneLeft_Click", null, EventArgs.Empty);
                Assert.Equal(DevExpress.XtraBars.Docking.DockVisibility.Visible, pane.Visibility);
                Assert.NotEqual(DevExpress.XtraLayout.Utils.LayoutVisibility.Always, showItem.Visibility);
            }
            finally { Ui.Close(f); }
        }
    }
}
