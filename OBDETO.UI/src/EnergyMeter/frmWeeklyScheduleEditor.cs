/*
 * A modal dialog that edits one weekly tariff schedule: its name and which daily schedule applies
 * on each day. The daily schedules can be assigned either as a workdays/weekend pair or one per
 * day of the week. The constructor fills every selector from the parent tariff's daily schedules,
 * shows the current values and picks the mode from whether day records exist. OK runs validation
 * and closes the dialog only when no error marker remains. The caller then calls GetResult, which
 * writes the edits back into the same object that was passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OBDETO.Data;
using OBDETO.Localization;
using CYDENOR.Common;

namespace OBDETO.UI.EnergyMeter
{
    public partial class frmWeeklyScheduleEditor : Form
    {
        #region Constructors

        /// <summary>
        /// Chained through this() so the designer controls exist before the public constructor
        /// touches them.
        /// </summary>
        private frmWeeklyScheduleEditor()
        {
            InitializeComponent();
        }

        public frmWeeklyScheduleEditor(CAWeeklySchedule value, CATariffSchedule parent, int nameMaxLen, eLangs lang) : this()
        {
            // Built from the enum, so the order is Sunday through Saturday; loading, validation
            // and write-back all walk this array.
            var list = new List<DayOfWeek>();
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek))) list.Add(day);
            DaysOfWeek = list.ToArray();

            Value = value;
            Parent = parent;
            NameMaxLen = nameMaxLen;
            Lang = lang;

            // Must follow the field assignments, because localization reads Value and Parent.
            LocalizeControls(lang);

            // Selectors are filled before any EditValue is set, because GetDailySchedule returns
            // objects from the same Parent.DailySchedules array that the combo items hold as
            // values.
            LoadSelector(icbWorkdaysSchedule, Parent.DailySchedules);
            LoadSelector(icbWeekendSchedule, Parent.DailySchedules);
            foreach (DayOfWeek day in DaysOfWeek) LoadSelector(GetEdit(day), Parent.DailySchedules);

            beName.Properties.MaxLength = nameMaxLen;
            beName.EditValue = value.Name;

            // Non-empty day records mean per-day mode. A day without a record becomes -1, and an
            // id with no matching schedule yields null, leaving that selector blank.
            if (Helper.IsNotEmpty(value.DayRecords))
            {
                foreach (DayOfWeek day in DaysOfWeek) GetEdit(day).EditValue = GetDailySchedule(value.GetDailyScheduleId(day) ?? -1);
                radioByDayOfWeek.Checked = true;
            }
            else
            {
                if (value.WorkDaysScheduleId != null) icbWorkdaysSchedule.EditValue = GetDailySchedule(value.WorkDaysScheduleId.Value);
                if (value.WeekendDaysScheduleId != null) icbWeekendSchedule.EditValue = GetDailySchedule(value.WeekendDaysScheduleId.Value);
                radioByDayType.Checked = true;
            }

            // Syncs the enabled state of both groups with whichever radio ended up checked.
            ActualizeCustomizationType();
        }

        #endregion
        #region Properties

        private enum eCustomizationType { Unknown, DayType, DayOfWeek }
        /// <summary>
        /// Both radios share radio group 1 in the designer, so normally exactly one is checked;
        /// Unknown covers the case where neither is.
        /// </summary>
        private eCustomizationType CustomizationType
        {
            get
            {
                if (radioByDayOfWeek.Checked) return eCustomizationType.DayOfWeek;
                else if (radioByDayType.Checked) return eCustomizationType.DayType;
                else return eCustomizationType.Unknown;
            }
        }

        private readonly CAWeeklySchedule Value;
        private readonly CATariffSchedule Parent;
        private readonly eLangs Lang;
        private readonly DayOfWeek[] DaysOfWeek;
        private readonly int NameMaxLen;

        #endregion
        #region Methods

        /// <summary>
        /// A null or empty list leaves the selector untouched. Items are ordered by Position, and
        /// each item's value is the schedule object itself, which GetSelectedDailyScheduleId reads
        /// back.
        /// </summary>
        private static void LoadSelector(ImageComboBoxEdit edit, CADailySchedule[] dailySchedules)
        {
            if (Helper.IsNotEmpty(dailySchedules))
            {
                edit.Properties.Items.BeginUpdate();
                edit.Properties.Items.Clear();
                foreach (var value in dailySchedules.OrderBy(o => o.Position))
                    edit.Properties.Items.Add(new ImageComboBoxItem(GetName(value), value));
                edit.Properties.Items.EndUpdate();
            }
        }

        /// <summary>
        /// Position is shown one-based, so an unnamed item at position 2 displays as "3". The
        /// prefix form is used only for the window title.
        /// </summary>
        private static string GetName(ICATariffScheduleItem item, bool withPrefix = false)
        {
            if (Helper.IsNotEmpty(item.Name))
            {
                if (withPrefix) return Helper.Fill("{0}.{1}", item.Position + 1, item.Name);
                else return item.Name;
            }
            else return (item.Position + 1).ToString();
        }

        /// <summary>
        /// Returns null when nothing is selected or the value is not a daily schedule; validation
        /// treats that as a missing required field.
        /// </summary>
        private static int? GetSelectedDailyScheduleId(ImageComboBoxEdit edit)
        {
            var value = edit.EditValue as CADailySchedule;
            return value == null ? null : (int?)value.Id;
        }

        private CADailySchedule GetDailySchedule(int id)
        {
            if (Helper.IsNotEmpty(Parent.DailySchedules))
                return Parent.DailySchedules.FirstOrDefault(o => o.Id == id);
            else return null;
        }

        /// <summary>
        /// Every DayOfWeek value has a case, so the null default is not reached for defined days.
        /// </summary>
        private ImageComboBoxEdit GetEdit(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Monday: return icbMondaySchedule;
                case DayOfWeek.Tuesday: return icbTuesdaySchedule;
                case DayOfWeek.Wednesday: return icbWednesdaySchedule;
                case DayOfWeek.Thursday: return icbThursdaySchedule;
                case DayOfWeek.Friday: return icbFridaySchedule;
                case DayOfWeek.Saturday: return icbSaturdaySchedule;
                case DayOfWeek.Sunday: return icbSundaySchedule;
                default: return null;
            }
        }

        /// <summary>
        /// Clearing errors on a mode switch stops markers from lingering on the group that has just
        /// been disabled.
        /// </summary>
        private void ActualizeCustomizationType()
        {
            lcgByDayOfWeek.Enabled = (CustomizationType == eCustomizationType.DayOfWeek);
            lcgByDayType.Enabled = (CustomizationType == eCustomizationType.DayType);

            dxErrorProvider1.ClearErrors();
        }

        /// <summary>
        /// Removes only the name's marker once the user edits it; other markers stay until the next
        /// validation.
        /// </summary>
        private void beName_EditValueChanged(object sender, EventArgs e)
        {
            dxErrorProvider1.SetError(beName, null);
        }

        private void radioByDayType_CheckedChanged(object sender, EventArgs e)
        {
            ActualizeCustomizationType();
        }

        private void radioByDayOfWeek_CheckedChanged(object sender, EventArgs e)
        {
            ActualizeCustomizationType();
        }

        /// <summary>
        /// Shared by all nine selectors; sender identifies which selector's marker to remove.
        /// </summary>
        private void icbDailyScheduleSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            dxErrorProvider1.SetError(sender as Control, null);
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Mutates and returns the instance given to the constructor, so call it only after the
        /// dialog returned OK. Day-type mode clears the day records; per-day mode clears both pair
        /// ids.
        /// </summary>
        public CAWeeklySchedule GetResult()
        {
            Value.Name = beName.Text;

            if (CustomizationType == eCustomizationType.DayType)
            {
                Value.WorkDaysScheduleId = GetSelectedDailyScheduleId(icbWorkdaysSchedule);
                Value.WeekendDaysScheduleId = GetSelectedDailyScheduleId(icbWeekendSchedule);
                Value.DayRecords = null;
            }
            else if (CustomizationType == eCustomizationType.DayOfWeek)
            {
                Value.WorkDaysScheduleId = null;
                Value.WeekendDaysScheduleId = null;

                foreach (DayOfWeek day in DaysOfWeek)
                {
                    // An unselected day is stored as -1, though validation normally prevents
                    // reaching here with a blank selector.
                    var scheduleId = GetSelectedDailyScheduleId(GetEdit(day)) ?? -1;

                    // Existing records are updated in place and missing days are added, so a
                    // partial record set ends up covering all seven days.
                    if (Helper.IsNotEmpty(Value.DayRecords))
                    {
                        var item = Value.DayRecords.FirstOrDefault(o => o.Day == day);
                        if (item != null) item.DailyScheduleId = scheduleId;
                        else Value.AddDay(day, scheduleId);
                    }
                    else Value.AddDay(day, scheduleId);
                }
            }
            else throw new Exception("Unknown select daily schedule customization type");

            return Value;
        }

        #endregion
        #region Private methods

        /// <summary>
        /// A blank name is not flagged. A name over NameMaxLen gets the length message; otherwise
        /// it must differ from every other weekly schedule of the parent, compared by exact string
        /// equality and skipping the entry with this schedule's Id. Only the selectors of the
        /// active mode are required.
        /// </summary>
        private bool ValidateEditValue()
        {
            dxErrorProvider1.ClearErrors();

            string name = beName.Text;
            if (Helper.IsNotEmpty(name))
            {
                if (name.Length > NameMaxLen)
                    dxErrorProvider1.SetError(beName, Helper.Fill(T.S90.Get(Lang), NameMaxLen));

                else if (Helper.IsNotEmpty(Parent.WeeklySchedules))
                    foreach (var item in Parent.WeeklySchedules)
                        if (item.Id != Value.Id && item.Name == name)
                        {
                            dxErrorProvider1.SetError(beName, T.Name_must_be_unique.Get(Lang));
                            break;
                        }
            }

            if (CustomizationType == eCustomizationType.DayType)
            {
                if (GetSelectedDailyScheduleId(icbWorkdaysSchedule) == null)
                    dxErrorProvider1.SetError(icbWorkdaysSchedule, T.Required_field.Get(Lang));

                if (GetSelectedDailyScheduleId(icbWeekendSchedule) == null)
                    dxErrorProvider1.SetError(icbWeekendSchedule, T.Required_field.Get(Lang));
            }
            else if (CustomizationType == eCustomizationType.DayOfWeek)
            {
                foreach (DayOfWeek day in DaysOfWeek)
                {
                    var edit = GetEdit(day);
                    if (GetSelectedDailyScheduleId(edit) == null)
                        dxErrorProvider1.SetError(edit, T.Required_field.Get(Lang));
                }
            }

            // The result comes from the error provider, so every check above only has to set
            // markers.
            return !dxErrorProvider1.HasErrors;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open with its markers shown; assigning DialogResult
            // closes a modal form.
            if (ValidateEditValue()) DialogResult = DialogResult.OK;
        }

        #endregion
        #region Language support (Fields, Methods)

        /// <summary>
        /// Texts come from the resource keys in the chosen language, and day names come from that
        /// language's regional culture.
        /// </summary>
        private void LocalizeControls(eLangs lang)
        {
            var culture = Helper.ToRegionalCulture(lang);

            Text = Helper.Fill("[{0}] - {1}", GetName(Value, true), T.WeeklyTariffSchedule.Get(lang));
            lciName.Text = T.Name.Get(lang);

            lcgByDayType.Text = T.Type_of_day_week.Get(lang);
            lcgByDayOfWeek.Text = T.Days_of_the_week.Get(lang);

            lciWorkdays.Text = T.Work_days.Get(lang);

            if (Helper.IsNotEmpty(Parent.WeekendDays))
            {
                var text = new System.Text.StringBuilder();
                text.Append(T.Weekend.Get(lang));
                text.Append(" (");
                int i = 0;
                // The counter puts separators only between names, so weekend days Saturday and
                // Sunday under an English culture give "(Sat, Sun)".
                foreach (DayOfWeek day in Parent.WeekendDays)
                {
                    if (i > 0) text.Append(", ");
                    text.Append(culture.DateTimeFormat.GetAbbreviatedDayName(day));
                    i++;
                }
                text.Append(")");
                lciWeekend.Text = text.ToString();
            }
            else lciWeekend.Text = T.Weekend.Get(lang);

            foreach (DayOfWeek day in DaysOfWeek) GetEdit(day).Text = culture.DateTimeFormat.GetDayName(day);

            bOK.Text = T.OK.Get(lang);
            bCancel.Text = T.Cancel.Get(lang);
        }

        #endregion
    }
}
