/*
 * Holds a weekly tariff schedule item that is serialized to XML. It keeps one daily schedule id
 * for work days, one for weekend days, and DayRecords, which map single days of the week to their
 * own daily schedule id. AddDay and DeleteDay rebuild DayRecords as a new array sorted by day, and
 * GetDailyScheduleId reads an entry back. Clone and AssignFrom copy each record, so a copy does
 * not share Rec objects with its source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using CYDENOR.Common;

namespace OBDETO.Data
{
  [Serializable]
  public class CAWeeklySchedule : ICATariffScheduleItem
  {
    public CAWeeklySchedule()
    {
    }

    /// <summary>
    /// Both the work-day and weekend ids start as the same daily schedule, while Position and
    /// DayRecords keep their defaults.
    /// </summary>
    internal CAWeeklySchedule(int id, string name, int dailyScheduleId)
    {
      Id               = id;
      Name             = name;
      WorkDaysScheduleId = dailyScheduleId;
      WeekendDaysScheduleId = dailyScheduleId;
    }

    [XmlAttribute("Id")] public int    Id       { get; set; }
    [XmlAttribute("Position")] public int Position { get; set; }
    [XmlAttribute("Name")] public string Name     { get; set; }
    [XmlElement("WorkDaysScheduleId")]    public int?   WorkDaysScheduleId { get; set; }
    [XmlElement("WeekendDaysScheduleId")] public int?   WeekendDaysScheduleId { get; set; }

    [XmlArray("DayRecords")]
    [XmlArrayItem("r")]
    public Rec[] DayRecords { get; set; }

    public bool IsEmpty
    {
      get
      {
        // Id and Position are not checked, so an item with only those set still counts as empty.
        return Helper.IsEmpty(Name) && Helper.IsEmpty(DayRecords) && WorkDaysScheduleId == null && WeekendDaysScheduleId == null;
      }
    }

    public eCATariffScheduleItem ItemType
    {
      get { return eCATariffScheduleItem.WeeklySchedule; }
    }

    [Serializable]
    public class Rec
    {
      public Rec()
      {
      }

      public Rec(DayOfWeek day, int dailyScheduleId)
      {
        Day = day;
        DailyScheduleId = dailyScheduleId;
      }

      [XmlAttribute("Day")]
      public DayOfWeek     Day { get; set; }
      [XmlAttribute("DailyScheduleId")]
      public int          DailyScheduleId { get; set; }

      #region clone

      public Rec Clone()
      {
        // A shallow copy is enough because both fields are value types.
        return (Rec)MemberwiseClone();
      }

      #endregion
    }

    #region clone

    public void AssignFrom(ICATariffScheduleItem other)
    {
      // Any other item type, or null, leaves this object unchanged.
      CAWeeklySchedule ws = other as CAWeeklySchedule;
      if (ws != null)
      {
        Id = ws.Id;
        Name = ws.Name;
        Position = ws.Position;
        WorkDaysScheduleId = ws.WorkDaysScheduleId;
        WeekendDaysScheduleId = ws.WeekendDaysScheduleId;
        DayRecords = ws.DayRecords == null ? null : 
          ws.DayRecords.Select(r => r.Clone()).ToArray();
      }
    }

    public CAWeeklySchedule Clone()
    {
      CAWeeklySchedule clone = (CAWeeklySchedule)MemberwiseClone();
      if(DayRecords != null)
      {
        // Replaces the array that MemberwiseClone shares with copied records, so editing the
        // clone's days leaves the original alone.
        clone.DayRecords = DayRecords.Select(o => o.Clone()).ToArray();
      }

      return clone;
    }

    #endregion

    #region Day Editing

    public void AddDay(DayOfWeek day, int dailyScheduleId)
    {
      List<Rec> lstDayRecords = (DayRecords ?? new Rec[0]).ToList();
      // A duplicate day throws before DayRecords is replaced, so the existing records stay as they
      // were.
      if (lstDayRecords.Exists(o => o.Day == day))
        throw new Exception(Helper.Fill("Duplicate row day={0}", day));

      lstDayRecords.Add(new Rec(day, dailyScheduleId));

      // Sorts by DayOfWeek value, where Sunday is 0: adding Monday to [Sunday, Friday] gives
      // [Sunday, Monday, Friday].
      DayRecords = lstDayRecords.OrderBy(o => o.Day).ToArray();
    }

    public void DeleteDay(DayOfWeek day)
    {
      if (Helper.IsNotEmpty(DayRecords))
      {
        List<Rec> lstDayRecords = (DayRecords ?? new Rec[0]).ToList();
        lstDayRecords.RemoveAll(o => o.Day == day);
        DayRecords = lstDayRecords.OrderBy(o => o.Day).ToArray();
      }
    }

    /// <summary>
    /// Returns null when the day has no record; this method does not fall back to
    /// WorkDaysScheduleId or WeekendDaysScheduleId.
    /// </summary>
    public int? GetDailyScheduleId(DayOfWeek day)
    {
      if(Helper.IsNotEmpty(DayRecords))
      {
        Rec rec = DayRecords.FirstOrDefault(o => o.Day == day);
        if (rec != null)
          return rec.DailyScheduleId;
      }

      return null;
    }

    #endregion
  }
}
