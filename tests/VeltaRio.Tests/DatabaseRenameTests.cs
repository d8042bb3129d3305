using System;
using System.Drawing;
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
    /// <summary>A database renamed in its properties shows its new name in the tree at once.</summary>
    [Collection("ui")]
    public class DatabaseRenameTests
    {
        [Fact] public void DatabaseRenamedThroughItsMenuAndItsBoardShowsEachNewNameAtOnce() { Ui.RunInOwnDomain(typeof(DatabaseRenameTests), nameof(Rename)); }

        static void Center(Control c) { CM15BoardCommandsTests.MouseClick(c, new Point(c.Width / 2, c.Height / 2)); }

        /// <summary>The properties dialog, once open: the name typed over and OK clicked.</summary>
        static void WhenEditorOpen(string name)
        {
            Ui.WhenOpen<frmDatabaseEditor>(d =>
            {
                Center((Control)Ui.Get(d, "teName"));
                CM15BoardCommandsTests.TypeOver(name, "Tab");
                Center((Control)Ui.Get(d, "bOK"));
            });
        }

        static void Rename()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var f = Ui.StartMain(dir);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var tl = (TreeList)Ui.Get(f, "tlNodes");
                var view = (TreeView)Ui.Get(tl, "View");
                Func<TreeNode> Row = () => (TreeNode)Ui.Get(tl.Nodes[0], "ViewNode");
                var row = Row();
                // the node's menu (a right click on its row), its Properties item clicked
                CM15BoardCommandsTests.MouseClick(view, new Point(row.Bounds.Left + row.Bounds.Width / 2, row.Bounds.Top + row.Bounds.Height / 2));
                CM15BoardCommandsTests.XDoTool("mousedown 3 sleep 0.1 mouseup 3");
                var strip = (ToolStrip)Ui.Get(Ui.Get(f, "popupMenu1"), "fStrip");
                var item = strip.Items.Cast<ToolStripItem>().Single(o => (o.Tag as DevExpress.XtraBars.BarItemLink)?.Item == Ui.Get(f, "bbiProperties"));
                WhenEditorOpen("North");
                CM15BoardCommandsTests.MouseClick(strip, new Point(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2));
                Ui.Pump(300);
                UiDialogs.Shot("db-renamed-by-menu");
                Assert.Equal("North", Row().Text);

                // the board's Properties link
                var link = (Control)Ui.Get(Ui.Get(f, "ctrlDatabaseBoard1"), "llProperties");
                WhenEditorOpen("South");
                CM15BoardCommandsTests.MouseClick(link, new Point(5, link.Height / 2));
                Ui.Pump(300);
                UiDialogs.Shot("db-renamed-by-board");
                Assert.Equal("South", Row().Text);
                Assert.Equal("South", FeederDatabase.Load(dir).GetRootNode().Name);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Ui.Close(f); }
        }
    }
}
