using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using OBDETO.Data;
using OBDETO.Data.TCC;
using OBDETO.UI.TCC;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>The TCC library's tabular and custom TELI curve types.</summary>
    [Collection("ui")]
    public class TccLibraryTests
    {
        [Fact] public void TccLibrary_TabularCurveFromACsvIsSavedListedAndDrawnFromItsPoints_CustomTeliNamed() { Ui.RunInOwnDomain(typeof(TccLibraryTests), nameof(Tabular)); }

        static void Tabular()
        {
            var csv = Path.Combine(Ui.TempDir(), "points.csv");
            File.WriteAllText(csv, "I;T\r\n1.5;10\r\n2;5\r\n5;1\r\n10;0.5\r\n");
            var f = Ui.StartMain();
            var errors = UiDialogs.CatchErrors();
            ThreadExceptionEventHandler thrown = (s, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException += thrown;
            try
            {
                var tcc = ToolsLibraryJobsTests.OpenLibrary<frmTCCLibrary>(f, "bbiTCCLibraryEditor_ItemClick");
                // the type list: ANSI, IEC, custom TELI, tabular
                var types = ((RepositoryItemImageComboBox)Ui.Get(tcc, "repoTCCType")).Items.Cast<ImageComboBoxItem>().ToArray();
                Assert.Equal(new[] { "ANSI library", "IEC library", "TELI Custom", "Tabular" }, types.Select(o => o.Description));
                // picked with the mouse: a click on the box's arrow opens the list, a click on a line picks it
                var type = (BarEditItem)Ui.Get(tcc, "beiTCCType");
                Action<int> pick = i =>
                {
                    var box = (ComboBox)((BarEditItemLink)type.Links[0]).ActiveEditor.InnerControl;
                    CM15BoardCommandsTests.MouseClick(box, new System.Drawing.Point(box.Width - 8, box.Height / 2));
                    CM15BoardCommandsTests.MouseClick(box, new System.Drawing.Point(box.Width / 2, box.Height + box.ItemHeight * i + box.ItemHeight / 2));
                };
                pick(3);
                Assert.Equal("TCC libraries - «Tabular»", tcc.Text);

                // a new tabular curve, its points imported from the CSV, saved
                ((BarItem)Ui.Get(tcc, "bbiCreate")).PerformClick();
                var tab = Ui.Get(tcc, "ctrlTCCParams_Tabular1");
                UiDialogs.WhenFileDialog((OpenFileDialog)Ui.Get(tab, "openFileDialog1"), csv);
                ((SimpleButton)Ui.Get(tab, "bImport")).PerformClick();
                Ui.Pump(300);
                ((SimpleButton)Ui.Get(tcc, "bSave")).PerformClick();
                Ui.Pump(500);
                UiDialogs.Shot("tcc-tabular-saved");

                // listed once, with its reference count, and drawn from its own points
                var gv = (GridView)Ui.Get(tcc, "gvTCCLibs");
                Assert.Equal(1, gv.RowCount);
                Assert.Equal("New TCC", ((TCCLibraryTabular)gv.GetRow(0)).Name);
                Assert.Equal(0, gv.GetRowCellValue(0, "RefCount"));
                var drawn = (List<TCCPoint>)((BindingSource)Ui.Get(tcc, "bsTCCPoint")).DataSource;
                Assert.Equal(new[] { "1.5:10", "2:5", "5:1", "10:0.5" }, drawn.Select(o => o.I + ":" + o.T));

                pick(2);
                Assert.Equal("TCC libraries - «TELI Custom»", tcc.Text);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
                tcc.Close();
            }
            finally { Application.ThreadException -= thrown; Ui.Close(f); File.Delete(PathService.UserTCCStoragePath); } // the library the job wrote
        }
    }
}
