using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MellaVan.Data;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.CM15.Structs;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using OBDETO.UI.EnergyMeter;
using OBDETO.UI.Log;
using OBDETO.UI.TCC;
using Xunit;

namespace OBDETO.UI.Tests
{
    /// <summary>Closes the modal boxes and error dialogs a screen raises and keeps what they said.</summary>
    public sealed class ModalWatch : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        readonly Timer timer = new Timer { Interval = 100 };
        readonly System.Threading.ThreadExceptionEventHandler onEx;

        public ModalWatch()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm" || f.GetType().Name == "frmError" || f.GetType().Name == "ThreadExceptionDialog")
                    {
                        Seen.Add(f.GetType().Name + ": " + f.Text);
                        f.Close();
                    }
            };
            timer.Start();
            onEx = (s, e) => Seen.Add(e.Exception.ToString());
            Application.ThreadException += onEx;
        }

        public void Dispose()
        {
            timer.Dispose();
            Application.ThreadException -= onEx;
        }
    }

    /// <summary>
    /// The settings editors and data viewers that 006 opens through UiHelper, the TCC curve view
    /// and the weekly schedule editor, on reclosers of a feeder database. Run under Xvfb.
    /// </summary>
    [Collection("ui")]
    public class ViewersEditorsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "obdeto_ui_" + Guid.NewGuid().ToString("N"));
        readonly FeederDatabase db;
        readonly FeederNode feeder;

        static Metabase meta;
        static Metabase Meta
        {
            get
            {
                if (!PathService.IsInitialized)
                    PathService.Init(Path.Combine(Path.GetDirectoryName(typeof(ViewersEditorsTests).Assembly.Location), "OBDETO.exe"));
                if (meta == null)
                {
                    try { meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: true); }
                    catch (Exception ex) when (ex.Message.Contains("already initialized")) { meta = PathService.LoadMetabase(null, eLangs.EN, loadCache: false); }
                }
                return meta;
            }
        }

        public ViewersEditorsTests()
        {
            FeederDatabase.CreateEmptyAndSave(dir);
            db = FeederDatabase.Load(dir);
            feeder = db.NewFeeder(new FeederNode { Name = "F" }, db.GetRootNode());
            db.Nodes.Add(feeder);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// A recloser of the feeder with default settings saved, as the board's "create default settings" saves them
        /// (with <paramref name="wizard"/>, every settings table filled with its defaults as the board's wizard fills them).
        /// </summary>
        RecloserNode Recloser(eDevSeries series, string name = "R1", bool wizard = false)
        {
            var rc5 = series == eDevSeries.RC5;
            var rec = db.NewRecloser(new RecloserNode(name, series, rc5 ? (int)eRC5RecloserType.Radial : (int)eCM15RecloserType.RLE6) { FirmwareVersion = "2.0" }, feeder);
            db.Nodes.Add(rec);
            ICMSettings settings = rc5
                ? (ICMSettings)new RC5Settings(50, 10.0, eRC5RecloserType.Radial, Meta, wizard ? eCMSettingsKinds.Default : 0)
                : new OBDETO.CM15.CM15Settings(50, 10.0, eCM15RecloserType.RLE6, "2.0", null, Meta, eCMSettingsKinds.Default);
            if (wizard)
                foreach (var wko in rec.GetSettingsWKOs())
                    DTFactory.Create(series, wko, new List<vCMInfo>().AddInfo(rec, settings), Meta, false, eBuildTypes.Release, eStngsEditMode.FactoryDefaultsWizard).Create(eLangs.EN);
            var s = settings.CloneForMergeChanges();
            s.MergeChanges(rec.RCType, "2.0");
            s.Save(rec, "2.0");
            return rec;
        }

        static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (var x in Find<T>(c)) yield return x;
            }
        }

        static void Pump(int ms)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        static void Close(Form frm)
        {
            if (frm is ISettingsEditorForm) ((ISettingsEditorForm)frm).ForceClose(); else frm.Close();
        }

        static string[] DateRangeNames(Form frm)
        {
            var repo = (RepositoryItemImageComboBox)frm.GetType().GetField("repoICBDateRange", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(frm);
            return repo.Items.Cast<ImageComboBoxItem>().Select(o => o.Description).ToArray();
        }

        [Fact]
        public void JournalViewer_OffersItsDateRangesByTheirMetabaseNames()
        {
            var rec = Recloser(eDevSeries.CM15);
            using (var frm = UiHelper.CreateDataViewer(rec, eWellknownObjects.EventLog, Meta, eLangs.EN, false, eBuildTypes.Release, null))
            {
                Assert.IsType<frmJournal>(frm);
                Assert.Equal(new[] { "Day", "Week", "Month", "Quarter", "Year", "Period", "All" }, DateRangeNames(frm));
                frm.Show();
                Pump(300);
                frm.Close();
            }
        }

        /// <summary>
        /// The journal's recloser-type filter (shown in dev mode) shows the recloser's own type by
        /// its Metabase name; a type picked from its list becomes the filter's value, the journal
        /// reloads for it and the box shows its name. Then every firmware and date filter choice
        /// (Period answered in its dialog) reloads the journal and its grid paints without an error.
        /// </summary>
        [Theory]
        [InlineData(eDevSeries.RC5, "Radial")]
        [InlineData(eDevSeries.CM15, "RLE6")]
        public void JournalViewer_RecloserTypePickedFromItsList(eDevSeries series, string typeName)
        {
            var rec = Recloser(series);
            using (var watch = new ModalWatch())
            using (var period = new Timer { Interval = 100 })
            using (var frm = UiHelper.CreateDataViewer(rec, eWellknownObjects.EventLog, Meta, eLangs.EN, true, eBuildTypes.Release, null))
            {
                int asked = 0;
                period.Tick += (s, e) =>
                {
                    foreach (var dlg in Application.OpenForms.OfType<dlgDateRange>().ToList())
                    {
                        asked++;
                        ((SimpleButton)dlg.Controls.Find("bOK", true).Single()).PerformClick();
                    }
                };
                period.Start();
                frm.Show();
                Pump(500);
                var bei = (DevExpress.XtraBars.BarEditItem)Field(frm, "beiRecloserType");
                var list = Find<ComboBox>(bei.ActiveEditor).Single();
                Assert.Equal(typeName, list.Text);
                var item = ((RepositoryItemImageComboBox)bei.Edit).Items.Cast<ImageComboBoxItem>().First(o => !Equals(o.Value, rec.RCType));
                list.SelectedIndex = list.FindStringExact(item.Description);
                Pump(500);
                Assert.Equal(item.Value, bei.EditValue);
                Assert.Equal(item.Description, list.Text);
                Assert.Empty(watch.Seen);

                var grid = (GridControl)Field(frm, "gcLog");
                foreach (var name in new[] { "beiFwVer", "beiDateRange" })
                {
                    var filter = Find<ComboBox>(((DevExpress.XtraBars.BarEditItem)Field(frm, name)).ActiveEditor).Single();
                    for (int i = 0; i < filter.Items.Count; i++)
                    {
                        filter.SelectedIndex = i;
                        Pump(500);
                        grid.Refresh();
                        Pump(100);
                        Assert.Empty(watch.Seen);
                    }
                }
                Assert.Equal(1, asked);
                frm.Close();
            }
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void ExtendedEventLog_OffersItsDateRangesByTheirMetabaseNames()
        {
            var rec = Recloser(eDevSeries.RC5);
            using (var frm = new frmEventLogEx(rec, Meta, false, eBuildTypes.Release))
            {
                Assert.Equal(new[] { "Last week", "Last month", "Last 3 months", "Last 6 months", "Last year", "Interval", "All" }, DateRangeNames(frm));
                frm.Show();
                Pump(300);
                frm.Close();
            }
        }

        /// <summary>
        /// The editors 006 opens for one recloser (edit), for a feeder compare, and the last-read
        /// copy (view): each shows its rows and paints them without an error (RC5 check boxes hold
        /// 0/1).
        /// </summary>
        [Theory]
        [InlineData(eDevSeries.RC5, eWellknownObjects.Sys, eStngsEditMode.Recloser)]
        [InlineData(eDevSeries.RC5, eWellknownObjects.Prot, eStngsEditMode.Compare)]
        [InlineData(eDevSeries.RC5, eWellknownObjects.Comm, eStngsEditMode.ReadOnly)]
        [InlineData(eDevSeries.CM15, eWellknownObjects.EnergyMeter, eStngsEditMode.Recloser)]
        [InlineData(eDevSeries.CM15, eWellknownObjects.Prot, eStngsEditMode.Compare)]
        public void SettingsEditor_ShowsAndPaintsItsRows(eDevSeries series, eWellknownObjects wko, eStngsEditMode mode)
        {
            var recs = new[] { Recloser(series, "R1"), Recloser(series, "R2") };
            using (var watch = new ModalWatch())
            using (var frm = mode == eStngsEditMode.Recloser
                ? UiHelper.CreateDataViewer(recs[0], wko, Meta, eLangs.EN, false, eBuildTypes.Release, null)
                : UiHelper.CreateSettingsEditor(wko, mode, recs, null, Meta, eLangs.EN, false, eBuildTypes.Release, null))
            {
                frm.Show();
                Pump(1000);
                frm.Refresh();
                Pump(300);

                Assert.Contains(Find<GridControl>(frm).Select(g => g.MainView as GridView).Where(v => v != null), v => v.RowCount > 0);
                Assert.Empty(watch.Seen);
                Close(frm);
            }
        }

        /// <summary>
        /// The protection editor of an RC5 recloser's fresh default settings (the board's Create new:
        /// its groups' curve type is the Metabase default, Definite time) closes without asking to
        /// save changes.
        /// </summary>
        [Fact]
        public void ProtectionEditor_OfFreshDefaultSettingsClosesWithoutAskingToSave()
        {
            var rec = Recloser(eDevSeries.RC5, wizard: true);
            var asked = new List<string>();
            using (var frm = UiHelper.CreateDataViewer(rec, eWellknownObjects.Prot, Meta, eLangs.EN, false, eBuildTypes.Release, null))
            using (var t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (var d in Application.OpenForms.OfType<dlgSaveSettings>().ToList())
                    {
                        asked.AddRange(((ListBox)d.Controls.Find("lbChanges", true).Single()).Items.Cast<string>().Select(o => o.Trim()));
                        d.DialogResult = DialogResult.No;
                    }
                };
                frm.Show();
                Pump(1000);
                t.Start();
                frm.Close();
                Assert.Empty(asked);
            }
        }

        [Fact]
        public void TccCurveView_ListsTheCurvesOfTheRecloserByNameAndTakesAPickedType()
        {
            var rec = Recloser(eDevSeries.RC5);
            using (var editor = UiHelper.CreateDataViewer(rec, eWellknownObjects.Prot, Meta, eLangs.EN, false, eBuildTypes.Release, null))
            {
                editor.Show();
                Pump(500);
                // The protection editor opens the curve view from a curve library cell.
                var ctrl = Find<Control>(editor).First(c => c.GetType().Name == "ctrlProtEditor");
                var dt = (IDT)ctrl.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).First(p => p.Name == "DT").GetValue(ctrl);
                var cell = dt.GetCMCells(dt.CMs[0].Id).OfType<vEditCell>().First(o => o.Node.IsTCCLibrary);

                using (var watch = new ModalWatch())
                using (var frm = new frmTCC(cell, dt, null))
                {
                    frm.Show();
                    var until = DateTime.Now.AddSeconds(10);
                    while (frm.Rows == null && DateTime.Now < until) Pump(50);
                    Pump(300);

                    Assert.NotEmpty(frm.Rows);
                    Assert.All(frm.Rows, o => Assert.Equal("R1", o.Name));
                    Assert.Equal("Definite time", Meta.GetTCCTypeValName((int)frm.Rows[0].TCCType, eLangs.EN));
                    // A type picked in the view's grid (its handler sets the cell again) becomes the row's type.
                    var gv = (GridView)Field(frm, "gvTCC");
                    gv.FocusedRowHandle = 0;
                    gv.SetFocusedRowCellValue(gv.Columns.ColumnByFieldName("TCCType"), OBDETO.Data.TCC.eTCCTypes.IEC);
                    Pump(300);
                    Assert.Equal(OBDETO.Data.TCC.eTCCTypes.IEC, frm.Rows[0].TCCType);
                    Assert.Empty(watch.Seen);
                    frm.Close();
                }
                Close(editor);
            }
        }

        [Fact]
        public void SysStatePresetLibrary_OpensWithTheRC5StateTable()
        {
            using (var watch = new ModalWatch())
            using (var frm = new OBDETO.UI.SysState.frmSysStatePresetLibrary(PathService.SystemSSPresetsLibraryPath, PathService.UserSSPresetsLibraryPath, Meta, eLangs.EN, false, eBuildTypes.Release))
            {
                frm.Show();
                Pump(1500);

                // The preset editor builds its RC5 state table (the AM4 tree) as the library opens.
                Assert.Empty(watch.Seen);
                frm.Close();
            }
        }

        [Fact]
        public void WeeklyScheduleEditor_ByDayType_GivesTheChosenDailySchedules()
        {
            var parent = CATariffSchedule.CreateEmpty();
            parent.DailySchedules = new[] { new CADailySchedule { Id = 1, Name = "Workday" }, new CADailySchedule { Id = 2, Name = "Weekend", Position = 1 } };
            var week = new CAWeeklySchedule { Id = 5, WorkDaysScheduleId = 1 };
            using (var frm = new frmWeeklyScheduleEditor(week, parent, 20, eLangs.EN))
            {
                frm.Show();
                var weekend = Find<ImageComboBoxEdit>(frm).First(o => o.Name == "icbWeekendSchedule");
                weekend.EditValue = parent.DailySchedules[1];
                Find<Control>(frm).First(o => o.Name == "beName").Text = "Week 1";
                Find<SimpleButton>(frm).First(o => o.Name == "bOK").PerformClick();

                Assert.Equal(DialogResult.OK, frm.DialogResult);
                var result = frm.GetResult();
                Assert.Equal("Week 1", result.Name);
                Assert.Equal(1, result.WorkDaysScheduleId);
                Assert.Equal(2, result.WeekendDaysScheduleId);
                Assert.Null(result.DayRecords);
            }
        }
    }
}
