/*
 * Holds one tariff schedule in a shape XmlSerializer can read and write: header values, the
 * weekend days, and four arrays of daily, weekly and seasonal schedules and special days. GetItems
 * walks any one of the four arrays as ICATariffScheduleItem values, chosen by
 * eCATariffScheduleItem, and GetItemById searches that sequence. CreateEmpty, Clear and Clone
 * handle the arrays as a whole: CreateEmpty fills them with zero-length arrays, Clear drops them,
 * and Clone copies them item by item. CASpecialDay is the special-day item, which ties a day and
 * month to a daily schedule by its id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.Data
{
    [Serializable]
    public class CATariffSchedule
    {
        /// <summary>
        /// Defaults are set here, before any XML is read, so a deserialized schedule whose XML
        /// lacks a Version or WeekendDays element keeps version 1 and a Saturday–Sunday weekend.
        /// </summary>
        public CATariffSchedule()
        {
            Version = 1;
            WeekendDays = new[] { DayOfWeek.Saturday, DayOfWeek.Sunday };
        }

        /// <summary>
        /// Имя
        /// </summary>
        [XmlElement("Name")]
        public string Name { get; set; }

        /// <summary>
        /// Версия графика - должна быть целочисленной
        /// </summary>
        [XmlElement("Version")]
        public int Version { get; set; }

        /// <summary>
        /// Функциональность
        /// </summary>
        [XmlElement("Functionality")]
        public uint Functionality { get; set; }

        /// <summary>
        /// Дата активации графика
        /// </summary>
        [XmlElement("ActivationDate")]
        public DateTime ActivationDate { get; set; }

        /// <summary>
        /// Выходные дни
        /// </summary>
        [XmlArray("WeekendDays")]
        [XmlArrayItem("d")]
        public DayOfWeek[] WeekendDays { get; set; }

        /// <summary>
        /// Диапазоны
        /// </summary>
        [XmlArray("DailySchedules")]
        [XmlArrayItem("ds")]
        public CADailySchedule[] DailySchedules { get; set; }

        /// <summary>
        /// Недели
        /// </summary>
        [XmlArray("WeeklySchedules")]
        [XmlArrayItem("ws")]
        public CAWeeklySchedule[] WeeklySchedules { get; set; }

        /// <summary>
        /// Сезона
        /// </summary>
        [XmlArray("SeasonalSchedules")]
        [XmlArrayItem("ss")]
        public CASeasonalSchedule[] SeasonalSchedules { get; set; }

        /// <summary>
        /// Спец. дни
        /// </summary>
        [XmlArray("SpecialDays")]
        [XmlArrayItem("sd")]
        public CASpecialDay[] SpecialDays { get; set; }

        /// <summary>
        /// Возвращает рабочие дни, вычисленные по противоположности выходным дням
        /// </summary>
        /// <returns></returns>
        public DayOfWeek[] GetWorkDays()
        {
            // Work days are the DayOfWeek values not listed as weekend, taken in enum order from
            // Sunday; with the default weekend the result is Monday to Friday. The list is filled
            // only when WeekendDays passes IsNotEmpty; otherwise an empty array is returned.
            List<DayOfWeek> result = new List<DayOfWeek>();
            if (WeekendDays.IsNotEmpty())
            {
                foreach (DayOfWeek dow in Enum.GetValues(typeof(DayOfWeek)))
                {
                    if (!WeekendDays.Contains(dow))
                        result.Add(dow);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Iterator method, so nothing runs until the result is enumerated: an unknown itemType
        /// throws only then, not at the call. A null array yields an empty sequence, and items come
        /// back in array order.
        /// </summary>
        public IEnumerable<ICATariffScheduleItem> GetItems(eCATariffScheduleItem itemType)
        {
            if (itemType==eCATariffScheduleItem.DailySchedule)
            {
                if (DailySchedules != null)
                {
                    foreach (var item in DailySchedules)
                    {
                        yield return item;
                    }
                }
            }
            else if (itemType == eCATariffScheduleItem.WeeklySchedule)
            {
                if (WeeklySchedules != null)
                {
                    foreach (var item in WeeklySchedules)
                    {
                        yield return item;
                    }
                }
            }
            else if (itemType == eCATariffScheduleItem.SeasonalSchedule)
            {
                if (SeasonalSchedules != null)
                {
                    foreach (var item in SeasonalSchedules)
                    {
                        yield return item;
                    }
                }
            }
            else if (itemType == eCATariffScheduleItem.SpecialDay)
            {
                if (SpecialDays != null)
                {
                    foreach (var item in SpecialDays)
                    {
                        yield return item;
                    }
                }
            }
            else
            {
                throw new Exception(Helper.Fill("Unknown itemType={0}",itemType));
            }
        }

        /// <summary>
        /// The first item in array order with a matching Id wins, so a duplicate Id hides the later
        /// items. A miss returns null unless throwEx is true. An unknown itemType throws from
        /// GetItems either way, since FirstOrDefault enumerates the sequence.
        /// </summary>
        public ICATariffScheduleItem GetItemById(eCATariffScheduleItem itemType, int id,bool throwEx=false)
        {
            ICATariffScheduleItem result = GetItems(itemType).FirstOrDefault(o => o.Id == id);
            if (result == null)
            {
                if(throwEx)
                    throw new Exception(Helper.Fill("{0} with Id={1} not found",itemType,id));
            }
            return result;
        }

        /// <summary>
        /// The constructor leaves the four item arrays null, but this gives zero-length arrays, so
        /// code that reads them directly needs no null check. Version and weekend keep the
        /// constructor defaults.
        /// </summary>
        public static CATariffSchedule CreateEmpty()
        {
            CATariffSchedule sch = new CATariffSchedule();
            sch.DailySchedules = new CADailySchedule[0];
            sch.WeeklySchedules = new CAWeeklySchedule[0];
            sch.SeasonalSchedules = new CASeasonalSchedule[0];
            sch.SpecialDays = new CASpecialDay[0];
            return sch;
        }

        /// <summary>
        /// Releases only the collections; Name, Version, Functionality and ActivationDate stay.
        /// Records and DayRecords are nulled on the item objects themselves, so any other holder of
        /// those same items sees them emptied too.
        /// </summary>
        public void Clear()
        {
            if (this.WeekendDays != null)
                this.WeekendDays = null;

            if (this.DailySchedules != null)
            {
                foreach (var item in this.DailySchedules)
                {
                    item.Records = null;
                }
                this.DailySchedules = null;
            }

            if (this.WeeklySchedules != null)
            {
                foreach (var item in this.WeeklySchedules)
                {
                    item.DayRecords = null;
                }
                this.WeeklySchedules = null;
            }

            if (this.SeasonalSchedules != null)
                this.SeasonalSchedules = null;

            if (this.SpecialDays != null)
                this.SpecialDays = null;
        }


        /// <summary>
        /// MemberwiseClone copies the scalar values and, at first, the array references. Each
        /// non-null array is then replaced by a new array of per-item clones, so changing the
        /// copy's arrays leaves the original alone. How deep each item copy goes depends on that
        /// item's Clone.
        /// </summary>
        public CATariffSchedule Clone()
        {
            CATariffSchedule result = (CATariffSchedule)this.MemberwiseClone();
            if(WeekendDays != null)
            {
                result.WeekendDays = (DayOfWeek[])WeekendDays.Clone();
            }

            if (DailySchedules != null)
            {
                result.DailySchedules = DailySchedules.Select(o => o.Clone()).ToArray();
            }

            if (WeeklySchedules != null)
            {
                result.WeeklySchedules = WeeklySchedules.Select(o => o.Clone()).ToArray();
            }

            if (SeasonalSchedules != null)
            {
                result.SeasonalSchedules = SeasonalSchedules.Select(o => o.Clone()).ToArray();
            }

            if (SpecialDays != null)
            {
                result.SpecialDays = SpecialDays.Select(o => o.Clone()).ToArray();
            }

            return result;
        }
    }

    /// <summary>
    /// A special-day entry; its values are written as XML attributes of each sd element.
    /// </summary>
    [Serializable]
    public class CASpecialDay : ICATariffScheduleItem
    {
        public CASpecialDay()
        {
        }

        /// <summary>
        /// Argument order: day comes before month.
        /// </summary>
        public CASpecialDay(int id, int day, int month, int dailyScheduleId)
        {
            Id = id;
            Month = month;
            Day = day;
            DailyScheduleId = dailyScheduleId;
        }

        #region OLEDB Only
        [XmlAttribute("Id")]
        public int Id { get; set; }
        [XmlAttribute("Position")]
        public int Position { get; set; }
        [XmlAttribute("Month")]
        public int Month { get; set; }
        [XmlAttribute("Day")]
        public int Day { get; set; }
        [XmlAttribute("DailyScheduleId")]
        public int DailyScheduleId { get; set; }
        #endregion
        /// <summary>A special day carries no name; callers fall back to its position.</summary>
        [XmlIgnore]
        public string Name { get { return null; } }

        public bool IsEmpty
        {
            get
            {
                // Id and Position are ignored. A default-constructed entry, with every value 0,
                // counts as empty, and so does one with Month -1, Day 0 and DailyScheduleId 0.
                return Month <= 0 && Day <= 0 && DailyScheduleId <= 0;
            }
        }

        public eCATariffScheduleItem ItemType { get { return eCATariffScheduleItem.SpecialDay; } }

        public void AssignFrom(ICATariffScheduleItem other)
        {
            // Copies every stored value, including Id and Position, only when other is a
            // CASpecialDay. Any other item type, or null, leaves this entry unchanged and raises
            // no error.
            CASpecialDay temp = other as CASpecialDay;
            if (temp != null)
            {
                this.Id = temp.Id;
                this.Position = temp.Position;
                this.Month = temp.Month;
                this.Day = temp.Day;
                this.DailyScheduleId = temp.DailyScheduleId;
            }
        }

        public CASpecialDay Clone()
        {
            // Every stored member is an int, so the shallow copy shares nothing with the original.
            return (CASpecialDay)this.MemberwiseClone();
        }
    }
}
