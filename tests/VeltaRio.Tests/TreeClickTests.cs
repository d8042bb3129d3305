using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5.Enums;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>A real mouse click (xdotool on the Xvfb display) on a row of frmMain's database tree selects that row.</summary>
    [Collection("ui")]
    public class TreeClickTests
    {
        [Fact] public void MouseClickOnATreeRowSelectsThatRow() { Ui.RunInOwnDomain(typeof(TreeClickTests), nameof(Click)); }

        static void Click()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            foreach (var name in new[] { "R1", "R2", "R3" })
                db.Nodes.Add(db.NewRecloser(new RecloserNode(name, eDevSeries.RC5, (int)eRC5RecloserType.Radial) { DeviceId = name }, feeder));
            db.Save();

            var f = Ui.StartMain(dir);
            try
            {
                var tl = (DevExpress.XtraTreeList.TreeList)Ui.Get(f, "tlNodes");
                var view = (TreeView)Ui.Get(tl, "View");
                var tree = (FeederTree)Ui.Get(f, "Tree");
                tl.ExpandAll();
                Ui.Pump(300);
                foreach (var name in new[] { "R2", "R1", "R3" })
                {
                    var rec = tree.GetReclosers().Single(o => o.Name == name);
                    var row = (TreeNode)Ui.Get(tl.FindNodeByKeyID(rec.vId), "ViewNode");
                    var at = view.PointToScreen(new Point(row.Bounds.Left + row.Bounds.Width / 2, row.Bounds.Top + row.Bounds.Height / 2));
                    using (var p = Process.Start("xdotool", "mousemove " + at.X + " " + at.Y + " click 1"))
                        p.WaitForExit();
                    Ui.Pump(500);
                    Assert.Equal(rec.vId, ((BaseNode)tl.GetDataRecordByNode(tl.FocusedNode)).vId);
                }
                UiDialogs.Shot("tree-click");
            }
            finally { Ui.Close(f); }
        }
    }
}
