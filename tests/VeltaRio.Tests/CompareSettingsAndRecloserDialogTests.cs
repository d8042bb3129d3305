using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using VeltaRio.Forms;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// Comparing the settings of two reclosers of one series from frmMain (the editor opens with a
    /// column per recloser), and the New recloser dialog fitting its OK button on the screen.
    /// </summary>
    [Collection("ui")]
    public class CompareSettingsAndRecloserDialogTests
    {
        [Fact] public void CompareOfTwoCM15ReclosersOpensTheEditorWithBoth() { Ui.RunInOwnDomain(typeof(CompareSettingsAndRecloserDialogTests), nameof(CompareCM15)); }
        [Fact] public void CompareOfTwoRC5ReclosersOpensTheEditorWithBoth() { Ui.RunInOwnDomain(typeof(CompareSettingsAndRecloserDialogTests), nameof(CompareRC5)); }
        [Fact] public void NewRecloserDialogShowsItsOKButton() { Ui.RunInOwnDomain(typeof(CompareSettingsAndRecloserDialogTests), nameof(NewRecloserDialog)); }

        static void CompareCM15() { Compare(eDevSeries.CM15); }
        static void CompareRC5() { Compare(eDevSeries.RC5); }

        /// <summary>Two reclosers with default settings saved, marked for comparison; Compare on the system settings the dialog offers first.</summary>
        static void Compare(eDevSeries series)
        {
            var rc5 = series == eDevSeries.RC5;
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            foreach (var name in new[] { "R1", "R2" })
                db.Nodes.Add(db.NewRecloser(new RecloserNode(name, series, rc5 ? (int)eRC5RecloserType.Radial : (int)eCM15RecloserType.RLE6) { DeviceId = name, FirmwareVersion = "2.0" }, feeder));
            db.Save();

            var f = Ui.StartMain(dir);
            var meta = (MellaVan.Data.Metabase)Ui.Get(f, "Meta");
            foreach (var rec in ((FeederTree)Ui.Get(f, "Tree")).GetReclosers())
            {
                ICMSettings settings = rc5
                    ? (ICMSettings)new RC5Settings(50, 10.0, eRC5RecloserType.Radial, meta)
                    : new OBDETO.CM15.CM15Settings(50, 10.0, eCM15RecloserType.RLE6, "2.0", null, meta, eCMSettingsKinds.Default);
                var s = settings.CloneForMergeChanges();
                s.MergeChanges(rec.RCType, "2.0");
                s.Save(rec, "2.0");
            }
            var errors = UiDialogs.CatchErrors();
            try
            {
                var bs = (BindingSource)Ui.Get(f, "bsDBNodes");
                foreach (var r in ((FeederTree)Ui.Get(f, "Tree")).GetReclosers())
                {
                    bs.Position = bs.IndexOf(r);
                    Ui.Invoke(f, "bbiAddToCompare_ItemClick");
                }
                var before = Application.OpenForms.Cast<Form>().ToArray();
                string box = null;
                UiDialogs.WhenMessageBox(DialogResult.OK, m => box = m);
                Ui.WhenOpen<dlgCompareReclosers>(d =>
                {
                    Ui.Invoke(d, "bOK_Click", null, EventArgs.Empty);
                });
                Ui.Invoke(f, "bbiCompare_ItemClick");
                Ui.Pump(1000);
                Assert.Null(box);
                var editor = Assert.Single(Application.OpenForms.Cast<Form>().Except(before).Where(o => o.Visible && !(o is dlgCompareReclosers)));
                UiDialogs.Shot("compare-" + series);
                // the banded grid shows a band (column of values) per recloser
                var infos = (System.Collections.IList)Ui.Get(Ui.Get(editor, "Args"), "CMs");
                Assert.Equal(2, infos.Count);
                editor.Hide();
                editor.Dispose();
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { Ui.Close(f); }
        }

        static void NewRecloserDialog()
        {
            var dir = Path.Combine(Ui.TempDir(), "Grid");
            FeederDatabase.CreateEmptyAndSave(dir, new DatabaseNode(0, "Grid"));
            var db = FeederDatabase.Load(dir);
            var feeder = db.NewFeeder(new FeederNode { Name = "F1" }, db.GetRootNode());
            db.Nodes.Add(feeder);
            db.Save();

            var f = Ui.StartMain(dir);
            try
            {
                var bs = (BindingSource)Ui.Get(f, "bsDBNodes");
                bs.Position = bs.IndexOf(((FeederTree)Ui.Get(f, "Tree")).GetAll<FeederNode>().Single());
                Rectangle? ok = null, client = null;
                Ui.WhenOpen<frmRecloserEditor>(d =>
                {
                    Ui.Pump(300);
                    var b = (Control)Ui.Get(d, "bOK");
                    ok = d.RectangleToClient(b.RectangleToScreen(b.ClientRectangle));
                    client = d.ClientRectangle;
                    UiDialogs.Shot("new-recloser");
                    d.Close();
                });
                Ui.Invoke(f, "bbiNewRecloser_ItemClick");
                Assert.True(client.Value.Contains(ok.Value), "OK at " + ok + " outside " + client);
            }
            finally { Ui.Close(f); }
        }
    }
}
