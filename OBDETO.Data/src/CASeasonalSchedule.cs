/*
 * Describes a seasonal schedule entry: a day of the year that points to a weekly schedule by id.
 * Date is stored in year 1, so only month, day, hour and minute matter. For XML, Date is skipped
 * and strDate carries it as invariant "dd.MM HH:mm" text.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;
using CYDENOR.Common;

namespace OBDETO.Data
{
	/// <summary>
	/// Сезонный график
	/// </summary>
	[Serializable]
	public class CASeasonalSchedule : ICATariffScheduleItem
	{
		public CASeasonalSchedule() { }

		internal CASeasonalSchedule(int id, string name, int month, int day, int weeklyScheduleId)
		{
			this.Id = id;
			this.Name = name;
			// The month and day must exist in year 1, so 29 February throws.
			this.Date = new DateTime(1, month, day, 0, 0, 0);
			this.WeeklyScheduleId = weeklyScheduleId;
		}

		[XmlAttribute("Id")]
		public int Id { get; set; }

		[XmlIgnore]
		public DateTime Date { get; set; }
		private const string XmlDateFormat = "dd.MM HH:mm";
		[XmlAttribute("Date")]
		public string strDate
		{
			get { return Date.ToString(XmlDateFormat, CultureInfo.InvariantCulture); }
			set
			{
				// An empty string gives DateTime.MinValue. Rebuilt in year 1, that is 01.01 00:00,
				// which equals MinValue again and so still counts as empty.
				DateTime parsed = string.IsNullOrEmpty(value) ? DateTime.MinValue : DateTime.ParseExact(value, XmlDateFormat, CultureInfo.InvariantCulture);
				this.Date = new DateTime(1, parsed.Month, parsed.Day, parsed.Hour, parsed.Minute, 0);
			}
		}

		/// <summary>
		/// Позиция в словаре
		/// </summary>
		[XmlAttribute("Position")]
		public int Position { get; set; }

		[XmlAttribute("Name")]
		public string Name { get; set; }

		[XmlAttribute("WeeklyScheduleId")]
		public int WeeklyScheduleId { get; set; }

		/// <summary>
		/// Пустая?
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				// All three conditions must hold, so a name alone makes the entry non-empty.
				return Helper.IsEmpty(this.Name) && (this.Date == DateTime.MinValue) && (this.WeeklyScheduleId <= 0);
			}
		}

		/// <summary>
		/// Тип
		/// </summary>
		public eCATariffScheduleItem ItemType { get { return eCATariffScheduleItem.SeasonalSchedule; } }

		/// <summary>
		/// Присвоить другое значение объекту
		/// </summary>
		/// <param name="other">Другое значение</param>
		public void AssignFrom(ICATariffScheduleItem other)
		{
			CASeasonalSchedule otherConcrete = other as CASeasonalSchedule;
			if (otherConcrete != null)
			{
				// Unlike the daily schedule, Id is copied too. Arguments of another type leave the
				// object unchanged.
				this.Id = otherConcrete.Id;
				this.Position = otherConcrete.Position;
				this.Name = otherConcrete.Name;
				this.Date = otherConcrete.Date;
				this.WeeklyScheduleId = otherConcrete.WeeklyScheduleId;
			}
		}

		/// <summary>
		/// Клонировать
		/// </summary>
		/// <returns>объект-клон</returns>
		public CASeasonalSchedule Clone()
		{
			// A shallow copy is enough because every property is a value type or a string.
			return (CASeasonalSchedule)this.MemberwiseClone();
		}
	}
}
