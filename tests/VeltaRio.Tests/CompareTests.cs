using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>Comparing reclosers from frmMain: marking them, and the dialog that picks what to compare.</summary>
    [Collection("ui")]
    public class CompareTests
    {
        [Fact] public void MarkedReclosersAreCountedAndTheDialogUnmarksTheUnchecked() { Ui.RunInOwnDomain(typeof(CompareTests), nameof(Compare)); }

        static void Compare()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            foreach (var name in new[] { "R1", "R2" })
                db.Nodes.Add(db.NewRecloser(new RecloserNode(name, eDevSeries.CM15, (int)eCM15RecloserType.RLE6) { DeviceId = name }, feeder));
            db.Save();

            var f = Ui.StartMain(dir);
            try
            {
                var reclosers = ((FeederTree)Ui.Get(f, "Tree")).GetReclosers().OrderBy(o => o.Name).ToArray();
                var bs = (BindingSource)Ui.Get(f, "bsDBNodes");
                var compare = (DevExpress.XtraBars.BarItem)Ui.Get(f, "bbiCompare");
                Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Never, compare.Visibility);
                foreach (var r in reclosers)
                {
                    bs.Position = bs.IndexOf(r);
                    Ui.Invoke(f, "bbiAddToCompare_ItemClick");
                    Assert.True(r.AddedToCompare);
                }
                // The compare button shows once reclosers are marked.
                Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Always, compare.Visibility);

                // The dialog lists both; unchecking R2 there takes it out of the comparison.
                Ui.WhenOpen<dlgCompareReclosers>(d =>
                {
                    var list = (CheckedListBox)Ui.Get(d, "clbReclosers");
                    Assert.Equal(2, list.Items.Count);
                    list.SetItemChecked(1, false);
                    UiDialogs.Shot("compare-dialog");
                    Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty);
                });
                Ui.Invoke(f, "bbiCompare_ItemClick");
                Assert.True(reclosers[0].AddedToCompare);
                Assert.False(reclosers[1].AddedToCompare);

                bs.Position = bs.IndexOf(reclosers[0]);
                Ui.Invoke(f, "bbiRemoveFromCompare_ItemClick");
                Assert.False(reclosers[0].AddedToCompare);
                Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Never, compare.Visibility);
            }
            finally { Ui.Close(f); }
        }
    }
}
