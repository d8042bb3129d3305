/*
 * Holds three versions of a tariff calendar for one editing session and turns any single field of
 * any item into a display value for a list view. The constructor keeps the stored passive
 * schedules as CMValue. It builds the editable Value from the changed copy or from a clone of
 * CMValue, snapshots Value into BeforeEditValue, and keeps Active as given. SetValue and Erase
 * change only Value. The public GetUIVal finds an item by position and reports three things: its
 * edited value, the matching stored value, and whether the field differs from the snapshot. Clear
 * empties all four schedules and drops every reference.
 */
using System;
using System.Linq;
using System.Text;
using CYDENOR.Common;

namespace OBDETO.Data
{
    public class CMCASchedules
    {
        /// <summary>
        /// One list cell as returned by the public GetUIVal. Value is the field from the edited
        /// schedules. BeforeEditValue is the same field from the snapshot. CMValue is the field
        /// from the stored passive schedules, or a copy of Value for the Active kind. IsValid is
        /// false when a referenced schedule can't be resolved, and IsChanged compares Value with
        /// BeforeEditValue. A fresh instance holds nulls and both flags false, which is exactly
        /// what callers get for a position with no item.
        /// </summary>
        public class UIVal
        {
            public UIVal()
            {
                this.Value = null;
                this.BeforeEditValue = null;
                this.CMValue = null;
                this.IsValid = false;
                this.IsChanged = false;
            }
            public Object Value { get; internal set; }
            public Object BeforeEditValue { get; internal set; }
            public Object CMValue { get; internal set; }
            public bool IsValid { get; internal set; }
            public bool IsChanged { get; internal set; }
        }

        /// <summary>
        /// Модифицируемое значение ("Изменения")
        /// </summary>
        private CATariffSchedule CMValue;
        /// <summary>
        /// Пассивные календарные расписания. 
        /// Значение после модификации последним оператором UI и до последующих модификаций
        /// </summary>
        private CATariffSchedule BeforeEditValue;
        /// <summary>
        /// Активные календарные расписания
        /// </summary>
        private CATariffSchedule Active;
                
        public CMCASchedules(CATariffSchedule passive, CATariffSchedule passiveChanged, CATariffSchedule active)
        {
            this.CMValue = passive;
            // Value prefers the changed schedules; when there are none it starts as a clone of the
            // stored passive ones rather than the same object.
            this.Value = passiveChanged ?? (passive != null ? passive.Clone() : null);

            // With neither input, Value falls back to an empty schedule, so later members can read
            // it without null checks.
            if (Value == null)
            {
				Value = CATariffSchedule.CreateEmpty();
            }
            // The snapshot is taken only after Value is settled; the public GetUIVal compares
            // against it, so every edit made through SetValue or Erase afterwards shows as a
            // change.
            this.BeforeEditValue = Value.Clone();
            
            this.Active = active;
        }

        /// <summary>
        /// Модифицируемое значение расписаний
        /// </summary>
        public CATariffSchedule Value { get; private set; }
        

        #region UI support
        /// <summary>
        /// Максимальная позиция элемнта нару всех расписаний с типом itemType
        /// -1 - нет записей
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        private static  int GetMaxPosition(eCATariffScheduleItem itemType, CATariffSchedule schedule)
        {
            if (schedule != null)
            {
                var items = schedule.GetItems(itemType);
                if (items != null && items.Any())
                {
                    // Largest Position among the items of that type; a null schedule or a type
                    // with no items yields -1.
                    return items.Select(o => o.Position).Max();
                }
            }
            return -1;
        }
        /// <summary>
        /// Highest position used by itemType in either the edited or the active schedules, -1 when
        /// neither has one; e.g. edited max 4 and active max 7 give 7.
        /// </summary>
        public int GetMaxPosition(eCATariffScheduleItem itemType)
        {
            int maxPos = -1;
            maxPos = Math.Max(maxPos, GetMaxPosition(itemType, this.Value));
            maxPos = Math.Max(maxPos, GetMaxPosition(itemType, this.Active));
            return maxPos;
        }
        /// <summary>
        /// Counts the edited schedules only, unlike GetMaxPosition, which also looks at Active.
        /// </summary>
        public int GetSlotCount(eCATariffScheduleItem itemType)
        {
            return Value.GetItems(itemType).Count();
        }
        /// <summary>
        /// Looks the item up by Id, whereas the public GetUIVal addresses items by Position.
        /// </summary>
        public ICATariffScheduleItem GetSlotItem(eCATariffScheduleItem itemType, int id)
        {
            return Value.GetItemById(itemType, id);
        }
        public void SetValue(ICATariffScheduleItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            // The incoming item is matched by type and Id and its data copied onto the existing
            // slot; an Id with no slot throws, so SetValue can change items but never add them.
            var slot = Value.GetItemById(item.ItemType, item.Id);
            if (slot != null)
            {
                slot.AssignFrom(item);
            }
            else
            {
                throw new Exception("Adding new items is not supported yet");
            }
        }
        /// <summary>
        /// Takes an erased slot's item out of the modified schedules: the unit keeps no empty item.
        /// </summary>
        public void Erase(ICATariffScheduleItem item)
        {
            // Each list is filtered by reference identity, so only that exact object is removed,
            // an equal copy stays, and a null list stays null.
            Value.DailySchedules = Value.DailySchedules?.Where(o => o != item).ToArray();
            Value.WeeklySchedules = Value.WeeklySchedules?.Where(o => o != item).ToArray();
            Value.SeasonalSchedules = Value.SeasonalSchedules?.Where(o => o != item).ToArray();
            Value.SpecialDays = Value.SpecialDays?.Where(o => o != item).ToArray();
        }
        #region Private: GetUIVal

        private static string GetName(ICATariffScheduleItem item, int id)
        {
            if (item == null)
            {
                // An unresolved reference shows as ?(id), e.g. ?(5), so the cell still names the
                // missing id.
                return Helper.Fill("?({0})", id);
            }
            return item.Name;
        }

        /// <summary>
        /// Renders the daily-schedule column of a weekly schedule against parent. isValid is
        /// cleared when a referenced daily schedule is missing or when neither form below can be
        /// rendered.
        /// </summary>
        private string ToString(CATariffSchedule parent, CAWeeklySchedule s, eLangs lang, out bool isValid)
        {
            isValid = true;
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            // First form: one daily schedule for work days and one for weekend days.
            if (s.WorkDaysScheduleId != null || s.WeekendDaysScheduleId != null)
            {
                var workDaySchedule = parent.GetItemById(eCATariffScheduleItem.DailySchedule, s.WorkDaysScheduleId ?? -1);
                var weekendSchedule = parent.GetItemById(eCATariffScheduleItem.DailySchedule, s.WeekendDaysScheduleId ?? -1);
                // Both ids must resolve and parent must define weekend days for the entry to be
                // valid; the text is still produced either way.
                if (workDaySchedule == null || weekendSchedule == null || parent.WeekendDays.IsEmpty())
                {
                    isValid = false;
                }
                // An unset id is treated as -1, since the branch was entered when either one
                // was set.
                if ((s.WorkDaysScheduleId ?? -1) == (s.WeekendDaysScheduleId ?? -1))
                {
                    // Equal ids, e.g. 3 and 3, show a single name instead of two labelled lines.
                    return GetName(workDaySchedule, s.WorkDaysScheduleId ?? -1);
                }
                else if (parent.WeekendDays.IsNotEmpty())
                {
                    // Two lines: the localized work-day label with its name, then the weekend
                    // label with its name. Without weekend days in parent, differing ids fall
                    // through to the empty invalid result below.
                    return Helper.Fill("{0}: {1}{2}{3}: {4}",
                        OBDETO.Localization.T.WorkdaysAbreviation.Get(lang),
                        GetName(workDaySchedule, s.WorkDaysScheduleId ?? -1),
                        Environment.NewLine,
                        OBDETO.Localization.T.WeekendAbreviation.Get(lang),
                        GetName(weekendSchedule, s.WeekendDaysScheduleId ?? -1)
                        );
                }
            }
            else if (s.DayRecords.IsNotEmpty())
            {
                // Second form: one line per day record, holding the day abbreviated in the culture
                // of lang, a colon and the daily schedule name.
                var lc = lang.ToRegionalCulture();
                StringBuilder sb = new StringBuilder();
                int i = 0;
                foreach (var rec in s.DayRecords)
                {
                    // The line break goes before every record but the first, so the text has no
                    // trailing newline.
                    if (i > 0) { sb.AppendLine(); }
                    var sch = parent.GetItemById(eCATariffScheduleItem.DailySchedule, rec.DailyScheduleId);
                    if (sch == null)
                    {
                        isValid = false;
                    }
                    sb.AppendFormat("{0}:{1}",
                        lc.DateTimeFormat.GetAbbreviatedDayName(rec.Day),
                        GetName(sch, rec.DailyScheduleId)
                        );
                    i++;
                }
                return sb.ToString();
            }

            // Reached when a weekly schedule has neither form, or has differing ids with no
            // weekend days in parent: empty text, marked invalid.
            isValid = false;
            return string.Empty;
        }

        /// <summary>
        /// Maps a field alias of one item to its display value, resolving references against
        /// parent. Commands yields the item's Id as an int, and every other alias yields a string.
        /// An alias that the item's type doesn't handle reaches the throw after the switch.
        /// </summary>
        private object GetUIVal(CATariffSchedule parent, ICATariffScheduleItem item, string alias, eLangs lang, out bool isValid)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            if (alias == null)
            {
                throw new ArgumentNullException("alias");
            }
            isValid = true; 
            switch (item.ItemType)
            {
                case eCATariffScheduleItem.DailySchedule:
                    {
                        var it = item as CADailySchedule;
                        if (alias == "Commands") return it.Id;
                        if (alias == "Name") return it.Name;
                        // Tariff1 to Tariff4 pass the tariff number 1 to 4 and the HH:mm format,
                        // and isValid comes from the daily schedule's own rendering.
                        if (alias == "Tariff1") return it.ToString(1, false, FORMAT_DailyTime, out isValid);
                        if (alias == "Tariff2") return it.ToString(2, false, FORMAT_DailyTime, out isValid);
                        if (alias == "Tariff3") return it.ToString(3, false, FORMAT_DailyTime, out isValid);
                        if (alias == "Tariff4") return it.ToString(4, false, FORMAT_DailyTime, out isValid);
                    }
                    break;
                case eCATariffScheduleItem.WeeklySchedule:
                    {
                        var it = item as CAWeeklySchedule;
                        if (alias == "Commands") return it.Id;
                        if (alias == "Name") return it.Name;
                        if (alias == "DailySchedule") return ToString(parent, it, lang, out isValid);
                    }
                    break;
                case eCATariffScheduleItem.SeasonalSchedule:
                    {
                        var it = item as CASeasonalSchedule;
                        if (alias == "Commands") return it.Id;
                        if (alias == "Name") return it.Name;
                        if (alias == "StartAt")
						{
							const string FORMAT_DateTime = "dd MMM HH:mm";
							const string FORMAT_Date = "dd MMM";
	                        string format = FORMAT_DateTime;
							// A midnight start drops the time part: 05 Mar 00:00 prints as day and
							// month only, while 05 Mar 06:30 also shows 06:30 (month text follows
							// the culture of lang).
							if (it.Date.Hour == 0 && it.Date.Minute == 0)
							{
								format = FORMAT_Date;
							}
							return it.Date.ToString(format, lang.ToRegionalCulture());
						}
                        if (alias == "WeeklySchedule")
                        {
                            var weeklySchedule = parent.GetItemById(eCATariffScheduleItem.WeeklySchedule, it.WeeklyScheduleId);
                            // A missing weekly schedule marks the cell invalid but still shows
                            // ?(id).
                            if (weeklySchedule == null)
                            {
                                isValid = false;
                            }
                            return GetName(weeklySchedule, it.WeeklyScheduleId);
                        }
                    }
                    break; 
                case eCATariffScheduleItem.SpecialDay:
                    {
                        var it = item as CASpecialDay;
                        if (alias == "Commands") return it.Id;
                        if(alias == "Date") 
                        { 
                            // A leap year is used only to format day and month. An invalid day/month
                            // pair throws here.
                            var date = new DateTime(2000, it.Month, it.Day, 0, 0, 0);
                            // Printed as day, a dot and the abbreviated month in the culture of
                            // lang.
                            return date.ToString("dd.MMM", lang.ToRegionalCulture());
                        }
                        if (alias == "DailySchedule")
                        {
                            var dailySchedule = parent.GetItemById(eCATariffScheduleItem.DailySchedule, it.DailyScheduleId);
                            if (dailySchedule == null)
                            {
                                isValid = false;
                            }
                            return GetName(dailySchedule, it.DailyScheduleId);
                        }
                        
                    }
                    break;
                // Item types other than the four handled here throw.
                default: throw new Exception(Helper.Fill("Unknown itemType={0}", item.ItemType));
            }
            throw new Exception(Helper.Fill("Can't get value for {0}.{1}", item.ItemType, alias));
        }

        /// <summary>
        /// Overload that discards validity, used for the stored and snapshot copies, whose validity
        /// is not reported.
        /// </summary>
        private object GetUIVal(CATariffSchedule parent, ICATariffScheduleItem item, string alias, eLangs lang)
        {
            bool isValid;
            return GetUIVal(parent, item, alias, lang, out isValid);
        }
  
        #endregion
        #region Work with calendar schedules

       
        /// <summary>
        /// Получить значение для отображения в списке зависимости от kind
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="itemType"></param>
        /// <param name="fieldAlias"></param>
        /// <returns></returns>
        
        public CMCASchedules.UIVal GetUIVal(eCATariffScheduleKind kind,  eCATariffScheduleItem itemType,
            string fieldAlias, int position, eLangs lang)
        {
            // Builds the cell for the item at position in the chosen schedule set; a position with
            // no item leaves the UIVal at its nulls and false flags.
            var res = new UIVal();

            if (kind == eCATariffScheduleKind.Active)//активные
            {
                if (Active != null)
                {
                    // Active kind: the value comes from the active schedules, is copied into
                    // CMValue as well, and IsChanged stays false.
                    var item = Active.GetItems(itemType).FirstOrDefault(o=>o.Position == position);
                    if (item != null)
                    {
                        bool isValid;
                        res.CMValue = res.Value = GetUIVal(Active, item, fieldAlias, lang, out isValid);
                        res.IsValid = isValid;
                    }
                    
                }
            }
            else if (kind == eCATariffScheduleKind.Passive)//пассивные
            {
                   
                // Passive kind: the edited item at this position supplies Value and IsValid.
                var item = Value.GetItems(itemType).FirstOrDefault(o => o.Position == position);
                if (item != null)
                {
                    bool isValid;
                    res.Value = GetUIVal(Value, item, fieldAlias, lang, out isValid);
                    res.IsValid = isValid;
                }
                if (CMValue != null)
                {
                    // The stored counterpart is matched by Id when an edited item exists, and by
                    // the same position only when it doesn't, so an emptied slot still shows what
                    // the stored schedules hold there.
                    var citem = (item != null) ? CMValue.GetItemById(itemType, item.Id) : CMValue.GetItems(itemType).FirstOrDefault(o => o.Position == position);
                    if (citem != null)
                    {
                        res.CMValue = GetUIVal(CMValue, citem, fieldAlias, lang);
                    }
                }

                if (item != null)
                {
                    // The snapshot item is also found by Id; when there is none, IsChanged is set
                    // true.
                    var BEitem = BeforeEditValue.GetItemById(itemType, item.Id);
                    if (BEitem != null)
                    {
                        res.BeforeEditValue = GetUIVal(BeforeEditValue, BEitem, fieldAlias, lang);
						// The comparison follows the type that GetUIVal returned: string for text
						// fields, int for the Commands id; any other type throws.
						if (res.BeforeEditValue is string)
						{
							res.IsChanged = ((string)res.BeforeEditValue) != ((string)res.Value);
						}
						else if (res.BeforeEditValue is int)
						{
							res.IsChanged = ((int)res.BeforeEditValue != (int)res.Value);
						}
						else
						{
							throw new Exception(Helper.Fill("Unknown data type {0} for field {1}",res.BeforeEditValue, fieldAlias));
						}
                    }
                    else
                    {
                        res.IsChanged = true;
                    }
                }
            }
            else
            {
                throw new Exception(Helper.Fill("Unknown kind={0}", kind));
            }
            
            return res;
        }
#endregion

        /// <summary>
        /// Empties a schedule in place and returns null, so a caller can clear and drop its
        /// reference in one assignment.
        /// </summary>
        static CATariffSchedule Clear(CATariffSchedule schedule)
        {
            if (schedule != null)
            {
                schedule.Clear();
            }
            return null;
        }

        
        /// <summary>
        /// Clears all four schedules, Active included, and leaves every schedule field and Value
        /// null.
        /// </summary>
        public void Clear()
        {
            this.CMValue = Clear(this.CMValue);
            this.Value = Clear(Value);
            this.BeforeEditValue = Clear(BeforeEditValue);
            this.Active = Clear(Active);
        }

        /// <summary>
        /// Time format for tariff boundaries in the TariffN columns of daily schedules.
        /// </summary>
        public const string FORMAT_DailyTime = "HH:mm";
        private const string FORMAT_SeasonalDate = "dd MMM";
        private const string FORMAT_SeasonalTime = "HH:mm";
        public const string FORMAT_SeasonalDateTime = "dd MMM HH:mm";
        public const string FORMAT_SpecialDayDate = "dd MMM";        
        #endregion
    }
}
