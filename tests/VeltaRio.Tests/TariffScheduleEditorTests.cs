using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDENOR.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.ConnectionLog;
using OBDETO.Data.Nodes;
using OBDETO.UI.EnergyMeter;
using Xunit;

namespace VeltaRio.Tests
{
    /// <summary>
    /// The CM15 energy meter editor's tariff schedule blocks, a weekly schedule slot edited in its
    /// dialog and another erased, saved, uploaded and read back after a reconnect.
    /// </summary>
    [Collection("ui")]
    public class TariffScheduleEditorTests
    {
        [Fact] public void WeeklyScheduleSlotEditedAndAnotherErasedAreUploadedAndReadBackAfterAReconnect() { Ui.RunInOwnDomain(typeof(TariffScheduleEditorTests), nameof(WeeklySlots)); }

        // The unit's tariff schedule as 009 CM15CATariffSchedule reads it: two daily and two weekly schedules, a season.
        const string Schedule = @"schedule:
  version: 1
  functionality: 0
  name: ""Tariffs""
  activation: {year: 2026, month: 1, day: 1, hours: 0, minutes: 0, seconds: 0}
  weekend_days: [Saturday, Sunday]
  daily_schedules:
  - {id: 1, name: ""Workday"", schedule: [{hours: 0, minutes: 0, tariff: 1}, {hours: 8, minutes: 0, tariff: 2}, {hours: 20, minutes: 0, tariff: 1}]}
  - {id: 2, name: ""Weekend"", schedule: [{hours: 0, minutes: 0, tariff: 1}]}
  week_schedules:
  - {id: 1, name: ""Standard"", work_days: 1, weekend_days: 2}
  - {id: 2, name: ""Holiday"", work_days: 2, weekend_days: 2}
  seasonal_schedules:
  - {name: ""Year"", month: 1, day: 1, hours: 0, minutes: 0, week_schedule: 1}
";

        /// <summary>The slot editor of the weekly schedules, shown as the user picks the block in the block tree.</summary>
        static Control Weekly(object editor)
        {
            SettingsGridTests.ShowBlock((OBDETO.UI.Base.ctrlBandGridSettingsEditor)editor, "Weekly schedules");
            return SettingsGridTests.Controls((Control)editor).Where(o => o.GetType().Name == "ctrlCASlotsEditor").Single(o => ((vBlock)Ui.Get(Ui.Get(o, "DT"), "Block")).Member.Alias == "WeeklySchedules");
        }

        /// <summary>The slot's command button pressed, then the item of its menu picked.</summary>
        static void SlotCommand(Control slots, int slot, string item)
        {
            var dt = (IDT)Ui.Get(slots, "DT");
            var cell = dt.GetCMCells(dt.CMs[0].Id).OfType<vEditCell>().Single(o => o.Node.Alias == "Commands" && o.RowId == dt.GetCMCells(dt.CMs[0].Id).OfType<vEditCell>().Where(c => c.Node.Alias == "Commands").Select(c => c.RowId).Distinct().OrderBy(r => r).ElementAt(slot));
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Ui.Get(slots, "GView");
            view.FocusedRowHandle = SettingsGridTests.Row(view, cell);
            view.FocusedColumn = view.Columns[cell.ColumnName];
            Ui.Invoke(slots, "CommandEdit_ButtonClick", null, new ButtonPressedEventArgs(new EditorButton(ButtonPredefines.Ellipsis)));
            var strip = (ContextMenuStrip)Ui.Get(Ui.Get(slots, "popupMenu1"), "fStrip");
            var shown = strip.Items.Cast<ToolStripItem>().Single(o => o.Visible && o.Text == ((BarItem)Ui.Get(slots, item)).Caption);
            CM15BoardCommandsTests.MouseClick(strip, new System.Drawing.Point(shown.Bounds.Left + 10, shown.Bounds.Top + shown.Bounds.Height / 2));
        }

        static void WeeklySlots()
        {
            var yaml = Path.Combine(Ui.TempDir(), "tariffs.yaml");
            File.WriteAllText(yaml, Schedule);
            int port;
            var device = CM15BoardTests.StartStandIn(out port, args: " -tariffs=\"" + yaml + "\"");
            RecloserNode r; object board;
            var f = CM15BoardTests.Connected(port, eCMConnectionTypes.Ethernet, out r, out board);
            var errors = UiDialogs.CatchErrors();
            try
            {
                var panel = (Control)Ui.Get(board, "ctrlSettingsCmds1");
                foreach (var wko in new[] { eWellknownObjects.SysStngs, eWellknownObjects.EnergyMeterStngs })
                {
                    CM15BoardCommandsTests.Click(panel, "bRead" + wko);
                    Ui.WaitFor(() => Ui.SessionLog(r).OfType<ConnLogCMTaskRec>().Any(o => o.Wko == wko && o.TaskType == eCMTaskTypes.ReadSettings && o.TaskState == eCMTaskState.Success), 60);
                }
                Ui.Pump(500);
                CM15BoardCommandsTests.Edit(panel, eWellknownObjects.EnergyMeterStngs, "frmEnergyMeterEditor", "ctrlEditor1", null, (editor, dt) =>
                {
                    var slots = Weekly(editor);
                    UiDialogs.Shot("weekly-schedules");
                    // slot 1 edited: Saturday and Sunday on the work day schedule
                    Ui.WhenOpen<frmWeeklyScheduleEditor>(d =>
                    {
                        ((ImageComboBoxEdit)Ui.Get(d, "icbWeekendSchedule")).EditValue = ((ImageComboBoxEdit)Ui.Get(d, "icbWorkdaysSchedule")).EditValue;
                        UiDialogs.Shot("weekly-schedule-editor");
                        ((SimpleButton)Ui.Get(d, "bOK")).PerformClick();
                    });
                    SlotCommand(slots, 0, "bbiEdit");
                    // slot 2 erased
                    SlotCommand(slots, 1, "bbiDelete");
                    UiDialogs.Shot("weekly-schedules-edited");
                });
                CM15BoardCommandsTests.UploadAll(panel, r, eWellknownObjects.SysStngs, eWellknownObjects.EnergyMeterStngs);
                Assert.DoesNotContain(Ui.SessionLog(r), o => o.IsError);

                // Reconnect and read the energy meter settings again: the unit keeps the schedule as edited.
                var links = CM15BoardTests.LinkThreads(f);
                Ui.Invoke(Ui.Get(board, "ctrlConnect1"), "bConnect_Click", null, EventArgs.Empty);
                Ui.WaitFor(() => !r.Online, 30);
                CM15BoardTests.Join(links);
                Ui.Pump(1000);
                Ui.Invoke(Ui.Get(board, "ctrlConnect1"), "bConnect_Click", null, EventArgs.Empty);
                Ui.WaitFor(() => r.Online, 60);
                Func<int> reads = () => Ui.SessionLog(r).OfType<ConnLogCMTaskRec>().Count(o => o.Wko == eWellknownObjects.EnergyMeterStngs && o.TaskType == eCMTaskTypes.ReadSettings && o.TaskState == eCMTaskState.Success);
                var before = reads();
                CM15BoardCommandsTests.Click(panel, "bRead" + eWellknownObjects.EnergyMeterStngs);
                Ui.WaitFor(() => reads() > before, 60);
                var read = ((ICASettings)RecloserHelper.LoadSettings(r, eCMSettingsKinds.LastRead)).CASchedules.Value.WeeklySchedules;
                var standard = Assert.Single(read);
                Assert.Equal("Standard", standard.Name);
                Assert.Equal(1, standard.WeekendDaysScheduleId);
                Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
            }
            finally { CM15BoardCommandsTests.Finish(f, device); }
        }
    }
}
