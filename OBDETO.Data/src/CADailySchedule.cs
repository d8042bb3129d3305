/*
 * Holds one day's tariff timetable as records, each pairing a start time of day with a tariff
 * number. Every change goes through the Records setter. The setter sorts the records by start and
 * calls CalcEndTimeAndConflicts, which sets each record's end to the next record's start, with the
 * last ending at MAX_Time. It also flags records that share a start time or have zero length. Add
 * and Delete build a new array and assign it back so that this recalculation runs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.Data
{
	/// <summary>
	/// Суточный график
	/// </summary>
	[Serializable]
	public class CADailySchedule : ICATariffScheduleItem
	{
		public static DateTime MIN_Time = CreateTime(0, 0);
		/// <summary>
		/// The last record of the day ends here, so a record starting at 23:59 gets zero length and
		/// is flagged with HasError.
		/// </summary>
		public static DateTime MAX_Time = CreateTime(23, 59);

		public CADailySchedule() { }

		/// <summary>
		/// Each hour listed under a tariff key becomes a record at that hour with minute 0. For
		/// example, {1: [7, 23]} gives 07:00 and 23:00 with tariff 1, and a repeated hour under one
		/// key throws from Add.
		/// </summary>
		internal CADailySchedule(int id, string name, Dictionary<int, int[]> tariff_x_StartHours)
		{
			this.Id = id;
			this.Name = name;
			foreach (var t in tariff_x_StartHours)
				foreach (var h in t.Value)
					this.Add(h, 0, t.Key);
		}


		[XmlAttribute("Id")]
		public int Id { get; set; }

		/// <summary>
		/// Позиция в словаре
		/// </summary>
		[XmlAttribute("Position")]
		public int Position { get; set; }

		[XmlAttribute("Name")]
		public string Name { get; set; }

		private CADailyScheduleRec[] _records;
		[XmlArray("Records")]
		[XmlArrayItem("r")]
		public CADailyScheduleRec[] Records
		{
			get { return _records; }
			set
			{
				// This is a reference comparison, so assigning the same array instance again skips
				// both the sort and the recalculation.
				if (_records != value)
				{
					_records = value.IsNotEmpty() ? value.OrderBy(o => o.Start).ToArray() : null;
					// Пересчитать EndTime и HasError
					this.CalcEndTimeAndConflicts();
				}
			}
		}

		/// <summary>
		/// Пустая?
		/// </summary>
		public bool IsEmpty { get { return Helper.IsEmpty(Name) && Records.IsEmpty(); } }

		public eCATariffScheduleItem ItemType { get { return eCATariffScheduleItem.DailySchedule; } }

		#region helper
		/// <summary>
		/// Only hour and minute count, so the placeholder date and any seconds are ignored.
		/// </summary>
		private static bool TimeEquals(DateTime a, DateTime b)
		{
			return (a.Hour == b.Hour) && (a.Minute == b.Minute);
		}

		public static DateTime CreateTime(int hour, int minute)
		{
			return new DateTime(1, 1, 1, hour, minute, 0);
		}
		#endregion helper

		#region Add, Delete, CalcEndTimeAndConflicts
		/// <summary>
		/// Добавить
		/// </summary>
		private void Add(DateTime timeStart, int tariff)
		{
			var list = (Records ?? new CADailyScheduleRec[0]).ToList();
			// Only the same start with the same tariff is rejected. The same start under another
			// tariff is accepted but is later flagged by the conflict check.
			if (list.Exists(o => TimeEquals(o.Start, timeStart) && (o.Tariff == tariff)))
				throw new Exception(Helper.Fill("Duplicate row time={0}", timeStart));
			list.Add(new CADailyScheduleRec(timeStart, tariff));
			// Assigning a new array is what triggers the setter's sort and the End/HasError
			// recalculation.
			this.Records = list.OrderBy(o => o.Start).ToArray();
		}


		/// <summary>
		/// Добавить
		/// </summary>
		public void Add(int hour, int minute, int tariff)
		{
			Add(CADailySchedule.CreateTime(hour, minute), tariff);
		}

		/// <summary>
		/// Удалить
		/// </summary>
		public void Delete(DateTime timeStart, int tariff)
		{
			if (Records != null)
			{
				var list = (Records ?? new CADailyScheduleRec[0]).ToList();
				list.RemoveAll(o => TimeEquals(o.Start, timeStart) && (o.Tariff == tariff));
				// The array is reassigned even when nothing matched, which still forces a
				// recalculation.
				this.Records = list.OrderBy(o => o.Start).ToArray();
			}
		}

		/// <summary>
		/// Расчитать <see cref="CADailyScheduleRec.End"/> и <see cref="CADailyScheduleRec.HasError"/>
		/// </summary>
		public bool CalcEndTimeAndConflicts()
		{
			// Returns false when there are no records; otherwise it returns whether any record's
			// End or HasError was changed.
			return Records.IsNotEmpty() && CalcEndTimeAndConflicts(Records);
		}

		/// <summary>
		/// Расчитать <see cref="CADailyScheduleRec.End"/> и <see cref="CADailyScheduleRec.HasError"/>
		/// </summary>
		public static bool CalcEndTimeAndConflicts(IEnumerable<CADailyScheduleRec> recs)
		{
			if (recs == null)
				throw new ArgumentNullException("recs");

			// The records are updated in place. For example, starts 07:00 and 23:00 get ends 23:00
			// and 23:59.
			CADailyScheduleRec[] ordered = recs.OrderBy(o => o.Start).ToArray();
			bool ret = false;
			for (int i = 0; i < ordered.Length; i++)
			{
				// EndTime
				DateTime? endTime = null;
				CADailyScheduleRec item = ordered[i];
				if (i + 1 < ordered.Length)
					endTime = ordered[i + 1].Start;
				else
					endTime = MAX_Time;

				if (item.End != endTime)
				{
					item.End = endTime;
					ret = true;
				}
				// HasError
				bool hasTimeConflict = false;
				// Any other record with the same hour and minute counts as a conflict, whatever
				// its tariff. Two records at 07:00 are therefore both flagged.
				for (int j = 0; j < ordered.Length; j++)
				{
					if ((i != j) && TimeEquals(item.Start, ordered[j].Start))
					{
						hasTimeConflict = true;
						break;
					}
				}
				// A record whose end equals its own start has zero length. This happens for a
				// start of 23:59, or for the earlier of two equal starts.
				bool hasError = hasTimeConflict || ((item.End != null) && TimeEquals(item.Start, item.End.Value));
				if (item.HasError != hasError)
				{
					item.HasError = hasError;
					ret = true;
				}
			}
			return ret;
		}
		#endregion Add, Delete, CalcEndTimeAndConflicts

		public void AssignFrom(ICATariffScheduleItem other)
		{
			// Arguments of another type are ignored. Id is not copied, and the records are copied
			// through their Clone.
			CADailySchedule otherConcrete = other as CADailySchedule;
			if (otherConcrete != null)
			{
				this.Name = otherConcrete.Name;
				this.Position = otherConcrete.Position;
				this.Records = (otherConcrete.Records == null) ? null
					: otherConcrete.Records.Select(r => r.Clone()).ToArray();
			}
		}

		/// <summary>
		/// Records with other tariffs are skipped, and entries are separated by line breaks. For
		/// example, tariff 1 with "HH:mm" and withEnd gives "07:00-23:00", then "23:00-23:59".
		/// isValid turns false if any listed record has HasError.
		/// </summary>
		public string ToString(int tariff, bool withEnd, string timeFormat, out bool isValid)
		{
			isValid = true;
			var sb = new System.Text.StringBuilder();
			if (Records.IsNotEmpty())
			{
				int c = 0;
				foreach (var r in Records)
				{
					if (r.Tariff == tariff)
					{
						if (c > 0)
							sb.AppendLine();
						if (r.HasError)
							isValid = false;
						sb.Append(r.Start.ToString(timeFormat));
						if (withEnd && (r.End != null))
						{
							sb.Append('-');
							sb.Append(r.End.Value.ToString(timeFormat));
						}
						c++;
					}
				}
			}
			return sb.ToString();
		}

		public CADailySchedule Clone()
		{
			// MemberwiseClone shares the records array, so cloned records replace it through the
			// setter, which also re-sorts and recalculates them.
			var ret = (CADailySchedule)this.MemberwiseClone();
			if (Records != null)
				ret.Records = Records.Select(o => o.Clone()).ToArray();
			return ret;
		}
	}
}
