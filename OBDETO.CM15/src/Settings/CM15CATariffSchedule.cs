/*
 * Converts tariff schedules between the generic CATariffSchedule model and YAML text or UTF-8
 * bytes, using a set of YAML-shaped classes. Writing wraps the schedule in a MainObject, which
 * copies each section sorted by Position. It then serializes the result under the key schedule,
 * and FlowEmitter lays out the five nested record types in flow style. Reading parses the YAML
 * into the same classes and calls ToGeneric down the tree, which renumbers each list's Position by
 * its order in the file. A null schedule yields null YAML, and text that Helper.IsNotEmpty rejects
 * yields a null schedule.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using CYDENOR.Common;
using OBDETO.Data;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.EventEmitters;
using YamlDotNet.Serialization.NamingConventions;

namespace OBDETO.CM15.Settings
{
    /// <summary>
    /// Root document: its only top-level key is schedule, holding the MainObject. The private
    /// constructor, ToGeneric and ToYAML are reached only through the static Generic* helpers
    /// below.
    /// </summary>
    [YamlSerializable]
    class CM15CATariffSchedule
    {
        [YamlMember(Alias = "schedule", ApplyNamingConventions = false)]
        public MainObject Obj { get; set; }

        public CM15CATariffSchedule() { }

        /// <summary>
        /// s must not be null, because MainObject reads its members directly; GenericToYAML checks
        /// this before calling.
        /// </summary>
        private CM15CATariffSchedule(CATariffSchedule s)
        {
            Obj = new MainObject(s);
        }

        /// <summary>
        /// Returns null when the YAML had no schedule key, so GenericFromYAML can report a missing
        /// schedule as null.
        /// </summary>
        private CATariffSchedule ToGeneric()
        {
            return Obj == null ? null : Obj.ToGeneric();
        }

        private string ToYAML()
        {
            // Properties without an alias become camelCase keys (Version to version, Hours to
            // hours). Null values and empty arrays are left out, but zero-valued ints are still
            // written because default values are not omitted.
            var serializer = new SerializerBuilder()
                .WithNamingConvention(CamelCaseNamingConvention.Instance)
                .ConfigureDefaultValuesHandling(DefaultValuesHandling.OmitEmptyCollections | DefaultValuesHandling.OmitNull)
                .WithEventEmitter(e => new FlowEmitter(e, 
                    typeof(MainObject.DateTimeMin),
                    typeof(MainObject.DailySchedule),
                    typeof(MainObject.WeeklySchedule),
                    typeof(MainObject.SeasonalSchedule),
                    typeof(MainObject.SpecialDay)))
                .Build();

            return serializer.Serialize(this);
        }

        /// <summary>
        /// Uses the same camelCase convention as writing, so every key ToYAML emits is read back
        /// into the property it came from. Keys that match no property make YamlDotNet throw, since
        /// unmatched properties are not ignored.
        /// </summary>
        private static CM15CATariffSchedule FromYAML(string yaml)
        {
            using (var input = new StringReader(yaml))
            {
                var deserializer = new DeserializerBuilder()
                    .WithNamingConvention(CamelCaseNamingConvention.Instance)
                    .Build();

                var obj = deserializer.Deserialize<CM15CATariffSchedule>(input);
                return obj;
            }
        }

        /// <summary>
        /// Entry point for reading. Rejected text, a stream with no document, and a document
        /// without the schedule key all give null. Malformed YAML or out-of-range date fields
        /// surface as exceptions from the parser or from DateTime.
        /// </summary>
        internal static CATariffSchedule GenericFromYAML(string yaml)
        {
            if (Helper.IsNotEmpty(yaml))
            {
                var obj = FromYAML(yaml);
                if (obj != null)
                    return obj.ToGeneric();
            }

            return null;
        }

        /// <summary>
        /// Decodes as UTF-8 before parsing. bytes must not be null, since Encoding.GetString throws
        /// ArgumentNullException for a null array.
        /// </summary>
        internal static CATariffSchedule GenericFromYAMLbytes(byte[] bytes)
        {
            return GenericFromYAML(Encoding.UTF8.GetString(bytes));
        }

        /// <summary>
        /// A null schedule gives null rather than an empty document.
        /// </summary>
        internal static string GenericToYAML(CATariffSchedule schedule)
        {
            return schedule == null ? null : new CM15CATariffSchedule(schedule).ToYAML();
        }

        /// <summary>
        /// Returns null rather than an empty array when there is no text to encode, matching
        /// GenericToYAML's null result.
        /// </summary>
        internal static byte[] GenericToYAMLbytes(CATariffSchedule schedule)
        {
            var str = GenericToYAML(schedule);
            return Helper.IsNotEmpty(str) ? Encoding.UTF8.GetBytes(str) : null;
        }

        // Writes mappings in flow style for specified child types
        public class FlowEmitter : ChainedEventEmitter
        {
            /// <summary>
            /// Exact runtime types whose mappings are written inline; subclasses of these types are
            /// not matched.
            /// </summary>
            private readonly Type[] types;

            public FlowEmitter(IEventEmitter nextEmitter, params Type[] types)
                : base(nextEmitter)
            {
                this.types = types;
            }

            /// <summary>
            /// Called for every mapping start. Only the style is changed here; keys and values are
            /// left to the next emitter.
            /// </summary>
            public override void Emit(MappingStartEventInfo eventInfo, IEmitter emitter)
            {
                foreach (var type in types)
                {
                    // Source.Type is the runtime type of the object being written, so a
                    // DailySchedule mapping is written inline in braces while MainObject stays in
                    // block style.
                    if (eventInfo.Source.Type == type)
                    {
                        eventInfo.Style = MappingStyle.Flow;
                        break;
                    }
                }

                // Forwarding is unconditional, so events for unlisted types pass through
                // unchanged.
                base.Emit(eventInfo, emitter);
            }
        }

        /// <summary>
        /// YAML shape of the whole schedule. Conversion in either direction starts here and
        /// recurses into one nested class per section.
        /// </summary>
        [YamlSerializable]
        public class MainObject
        {
            public int Version { get; set; }
            public uint Functionality { get; set; }
            [YamlMember(Alias = "name", ScalarStyle = ScalarStyle.DoubleQuoted)]
            public string Name { get; set; }
            public DateTimeMin Activation { get; set; }
            [YamlMember(Alias = "weekend_days", ApplyNamingConventions = false)]
            public DayOfWeek[] WeekendDays { get; set; }
            [YamlMember(Alias = "daily_schedules", ApplyNamingConventions = false)]
            public DailySchedule[] DailySchedules { get; set; }
            [YamlMember(Alias = "week_schedules", ApplyNamingConventions = false)]
            public WeeklySchedule[] WeeklySchedules { get; set; }
            [YamlMember(Alias = "seasonal_schedules", ApplyNamingConventions = false)]
            public SeasonalSchedule[] SeasonalSchedules { get; set; }
            [YamlMember(Alias = "special_days", ApplyNamingConventions = false)]
            public SpecialDay[] SpecialDays { get; set; }

            public const int MAX_TARIFF = 4; //NumTariffs    4
            public const int MAX_NAME_LEN = 32; //TarSchNameLen 32
            /// <summary>
            /// Arithmetic: 2 * 32 weekly + 32 daily + 16 seasonal = 112.
            /// </summary>
            const int MAX_NAMES = 2 * MAX_WeeklyTariffSchedules + MAX_DailyTariffSchedules + MAX_SeasonalTariffSchedules;  // 112

            public const int MAX_DailyTariffSchedules = 32; // NumDltyTSchs 32
            public const int MAX_WeeklyTariffSchedules = 32; // NumWklyTSchs 32
            public const int MAX_SeasonalTariffSchedules = 16; //NumSsnlTSchs 16
            public const int MAX_MaxSpecialDays = 32; //NumMxSpclDays 32

            public MainObject() { }

            /// <summary>
            /// s must not be null. Each present list is written in ascending Position order, and
            /// ToGeneric later turns that order back into positions.
            /// </summary>
            public MainObject(CATariffSchedule s)
            {
                Version = s.Version;
                Functionality = s.Functionality;
                Name = s.Name;
                Activation = new DateTimeMin(s.ActivationDate);

                // The array is cloned so that later edits to one object's array do not change the
                // other. An array that IsNotEmpty rejects leaves WeekendDays null, so the key is
                // omitted on write.
                if (Helper.IsNotEmpty(s.WeekendDays))
                    WeekendDays = (DayOfWeek[])(s.WeekendDays.Clone());

                // OrderBy is stable, so entries with equal Position keep their original relative
                // order.
                if (Helper.IsNotEmpty(s.DailySchedules))
                    DailySchedules = s.DailySchedules.OrderBy(o => o.Position).Select(o => new DailySchedule(o)).ToArray();

                if (Helper.IsNotEmpty(s.WeeklySchedules))
                    WeeklySchedules = s.WeeklySchedules.OrderBy(o => o.Position).Select(o => new WeeklySchedule(o)).ToArray();

                if (Helper.IsNotEmpty(s.SeasonalSchedules))
                    SeasonalSchedules = s.SeasonalSchedules.OrderBy(o => o.Position).Select(o => new SeasonalSchedule(o)).ToArray();

                if (Helper.IsNotEmpty(s.SpecialDays))
                    SpecialDays = s.SpecialDays.OrderBy(o => o.Position).Select(o => new SpecialDay(o)).ToArray();
            }

            /// <summary>
            /// The YAML must contain activation, which is read unconditionally. An invalid date
            /// such as month 13 makes the DateTime constructor throw.
            /// </summary>
            public CATariffSchedule ToGeneric()
            {
                var ret = new CATariffSchedule()
                {
                    Version = Version,
                    Functionality = Functionality,
                    Name = Name,
                    ActivationDate = Activation.ToDateTime(),
                };

                // WeekendDays
                ret.WeekendDays =
                    Helper.IsNotEmpty(WeekendDays)
                    ? (DayOfWeek[])WeekendDays.Clone()
                    : null;

                // DailySchedules
                if (Helper.IsNotEmpty(DailySchedules))
                {
                    // Position comes from the array index, not from the file, so positions read
                    // back run 0..n-1. For example, sections written with positions 5, 2, 9 are
                    // sorted to 2, 5, 9 and read back as 0, 1, 2. The same holds for the three
                    // loops below.
                    ret.DailySchedules = new CADailySchedule[DailySchedules.Length];
                    for (int i = 0; i < DailySchedules.Length; i++)
                    {
                        ret.DailySchedules[i] = DailySchedules[i].ToGeneric(i);
                    }
                }

                // WeeklySchedules
                if (Helper.IsNotEmpty(WeeklySchedules))
                {
                    ret.WeeklySchedules = new CAWeeklySchedule[WeeklySchedules.Length];
                    for (int i = 0; i < WeeklySchedules.Length; i++)
                    {
                        ret.WeeklySchedules[i] = WeeklySchedules[i].ToGeneric(i);
                    }
                }

                // SeasonalSchedules
                if (Helper.IsNotEmpty(SeasonalSchedules))
                {
                    ret.SeasonalSchedules = new CASeasonalSchedule[SeasonalSchedules.Length];
                    for (int i = 0; i < SeasonalSchedules.Length; i++)
                    {
                        ret.SeasonalSchedules[i] = SeasonalSchedules[i].ToGeneric(i);
                    }
                }

                // SpecialDays
                if (Helper.IsNotEmpty(SpecialDays))
                {
                    ret.SpecialDays = new CASpecialDay[SpecialDays.Length];
                    for (int i = 0; i < SpecialDays.Length; i++)
                    {
                        ret.SpecialDays[i] = SpecialDays[i].ToGeneric(i);
                    }
                }

                return ret;
            }

            /// <summary>
            /// Activation date to the second: milliseconds and DateTimeKind are dropped, so
            /// ToDateTime returns an Unspecified-kind value.
            /// </summary>
            [YamlSerializable]
            public class DateTimeMin
            {
                public int Year { get; set; }
                public int Month { get; set; }
                public int Day { get; set; }
                public int Hours { get; set; }
                public int Minutes { get; set; }
                public int Seconds { get; set; }

                public DateTimeMin() { }

                public DateTimeMin(DateTime datetime)
                {
                    Year = datetime.Year;
                    Month = datetime.Month;
                    Day = datetime.Day;
                    Hours = datetime.Hour;
                    Minutes = datetime.Minute;
                    Seconds = datetime.Second;
                }

                /// <summary>
                /// Throws ArgumentOutOfRangeException if the fields do not form a valid date and
                /// time, such as Day 31 with Month 4.
                /// </summary>
                public DateTime ToDateTime()
                {
                    return new DateTime(Year, Month, Day, Hours, Minutes, Seconds);
                }
            }

            [YamlSerializable]
            public class DailySchedule
            {
                public int Id { get; set; }
                [YamlMember(Alias = "name", ScalarStyle = ScalarStyle.DoubleQuoted)]
                public string Name { get; set; }
                [YamlMember(Alias = "schedule", ApplyNamingConventions = false)]
                public Rec[] Records { get; set; }

                public DailySchedule() { }

                public DailySchedule(CADailySchedule s)
                {
                    Id = s.Id;
                    Name = s.Name;
                    // Each record keeps only the hour, minute and tariff of its start time; the
                    // seconds of Start are discarded.
                    if (Helper.IsNotEmpty(s.Records))
                        Records = s.Records.Select(o => { var t = o.Start; return new Rec(t.Hour, o.Start.Minute, o.Tariff); }).ToArray();
                }

                /// <summary>
                /// Records are added in file order, and position is this schedule's index in the
                /// daily_schedules list.
                /// </summary>
                public CADailySchedule ToGeneric(int position)
                {
                    var ret = new CADailySchedule()
                    {
                        Id = Id,
                        Position = position,
                        Name = Name,
                    };

                    if (Helper.IsNotEmpty(Records))
                    {
                        foreach (var rec in Records)
                            ret.Add(rec.Hours, rec.Minutes, rec.Tariff);
                    }

                    // Runs once, after every record has been added, so it works on the complete
                    // record set.
                    ret.CalcEndTimeAndConflicts();
                    return ret;
                }

                /// <summary>
                /// One start time with its tariff. Values are passed to Add unchanged, with no
                /// range check in this class.
                /// </summary>
                public class Rec
                {
                    public int Hours { get; set; }
                    public int Minutes { get; set; }
                    public int Tariff { get; set; }

                    public Rec() { }

                    public Rec(int hours, int minutes, int tariff)
                    {
                        Hours = hours;
                        Minutes = minutes;
                        Tariff = tariff;
                    }
                }
            }

            /// <summary>
            /// The per-day ids are nullable, so a day with no assigned daily schedule is left out
            /// of the YAML by OmitNull and skipped by ToGeneric.
            /// </summary>
            [YamlSerializable]
            public class WeeklySchedule
            {
                public int Id { get; set; }
                [YamlMember(Alias = "name", ScalarStyle = ScalarStyle.DoubleQuoted)]
                public string Name { get; set; }
                [YamlMember(Alias = "work_days", ApplyNamingConventions = false)]
                public int? WorkDaysScheduleId { get; set; }
                [YamlMember(Alias = "weekend_days", ApplyNamingConventions = false)]
                public int? WeekendDaysScheduleId { get; set; }
                [YamlMember(Alias = "monday", ApplyNamingConventions = false)]
                public int? MondayScheduleId { get; set; }
                [YamlMember(Alias = "tuesday", ApplyNamingConventions = false)]
                public int? TuesdayScheduleId { get; set; }
                [YamlMember(Alias = "wednesday", ApplyNamingConventions = false)]
                public int? WednesdayScheduleId { get; set; }
                [YamlMember(Alias = "thursday", ApplyNamingConventions = false)]
                public int? ThursdayScheduleId { get; set; }
                [YamlMember(Alias = "friday", ApplyNamingConventions = false)]
                public int? FridayScheduleId { get; set; }
                [YamlMember(Alias = "saturday", ApplyNamingConventions = false)]
                public int? SaturdayScheduleId { get; set; }
                [YamlMember(Alias = "sunday", ApplyNamingConventions = false)]
                public int? SundayScheduleId { get; set; }

                public WeeklySchedule() { }

                /// <summary>
                /// Per-day ids come from GetDailyScheduleId; the work_days and weekend_days ids are
                /// copied as they are.
                /// </summary>
                public WeeklySchedule(CAWeeklySchedule s)
                {
                    Id = s.Id;
                    Name = s.Name;
                    WorkDaysScheduleId = s.WorkDaysScheduleId;
                    WeekendDaysScheduleId = s.WeekendDaysScheduleId;
                    MondayScheduleId = s.GetDailyScheduleId(DayOfWeek.Monday);
                    TuesdayScheduleId = s.GetDailyScheduleId(DayOfWeek.Tuesday);
                    WednesdayScheduleId = s.GetDailyScheduleId(DayOfWeek.Wednesday);
                    ThursdayScheduleId = s.GetDailyScheduleId(DayOfWeek.Thursday);
                    FridayScheduleId = s.GetDailyScheduleId(DayOfWeek.Friday);
                    SaturdayScheduleId = s.GetDailyScheduleId(DayOfWeek.Saturday);
                    SundayScheduleId = s.GetDailyScheduleId(DayOfWeek.Sunday);
                }

                public CAWeeklySchedule ToGeneric(int position)
                {
                    var ret = new CAWeeklySchedule()
                    {
                        Id = Id,
                        Position = position,
                        Name = Name,
                        WorkDaysScheduleId = WorkDaysScheduleId,
                        WeekendDaysScheduleId = WeekendDaysScheduleId,
                    };

                    // AddDay is called only for days that have an id, in Monday-to-Sunday order.
                    if (MondayScheduleId.HasValue) ret.AddDay(DayOfWeek.Monday, MondayScheduleId.Value);
                    if (TuesdayScheduleId.HasValue) ret.AddDay(DayOfWeek.Tuesday, TuesdayScheduleId.Value);
                    if (WednesdayScheduleId.HasValue) ret.AddDay(DayOfWeek.Wednesday, WednesdayScheduleId.Value);
                    if (ThursdayScheduleId.HasValue) ret.AddDay(DayOfWeek.Thursday, ThursdayScheduleId.Value);
                    if (FridayScheduleId.HasValue) ret.AddDay(DayOfWeek.Friday, FridayScheduleId.Value);
                    if (SaturdayScheduleId.HasValue) ret.AddDay(DayOfWeek.Saturday, SaturdayScheduleId.Value);
                    if (SundayScheduleId.HasValue) ret.AddDay(DayOfWeek.Sunday, SundayScheduleId.Value);

                    return ret;
                }
            }

            /// <summary>
            /// Start of a season as month, day, hour and minute, with no year and no seconds.
            /// Unlike the daily and weekly sections, it carries no Id.
            /// </summary>
            [YamlSerializable]
            public class SeasonalSchedule
            {
                [YamlMember(Alias = "name", ScalarStyle = ScalarStyle.DoubleQuoted)]
                public string Name { get; set; }
                public int Month { get; set; }
                public int Day { get; set; }
                public int Hours { get; set; }
                public int Minutes { get; set; }
                [YamlMember(Alias = "week_schedule", ApplyNamingConventions = false)]
                public int WeeklyScheduleId { get; set; }

                public SeasonalSchedule() { }

                public SeasonalSchedule(CASeasonalSchedule s)
                {
                    // The year and seconds of Date are not kept.
                    Name = s.Name;
                    Month = s.Date.Month;
                    Day = s.Date.Day;
                    Hours = s.Date.Hour;
                    Minutes = s.Date.Minute;
                    WeeklyScheduleId = s.WeeklyScheduleId;
                }

                public CASeasonalSchedule ToGeneric(int position)
                {
                    // The date is built in year 1 with seconds 0, so Month 3, Day 15, Hours 6,
                    // Minutes 30 becomes 0001-03-15 06:30:00. Year 1 is not a leap year, so Month
                    // 2 with Day 29 makes the DateTime constructor throw.
                    return new CASeasonalSchedule()
                    {
                        Position = position,
                        Name = Name,
                        Date = new DateTime(1, Month, Day, Hours, Minutes, 0),
                        WeeklyScheduleId = WeeklyScheduleId,
                    };
                }
            }

            /// <summary>
            /// Maps a month and day to a daily schedule id. The values are copied without
            /// validation in both directions.
            /// </summary>
            [YamlSerializable]
            public class SpecialDay
            {
                public int Month { get; set; }
                public int Day { get; set; }
                [YamlMember(Alias = "daily_schedule", ApplyNamingConventions = false)]
                public int DailyScheduleId { get; set; }

                public SpecialDay() { }

                public SpecialDay(CASpecialDay s)
                {
                    Month = s.Month;
                    Day = s.Day;
                    DailyScheduleId = s.DailyScheduleId;
                }

                /// <summary>
                /// Position is the index in the special_days list, as in the other sections.
                /// </summary>
                public CASpecialDay ToGeneric(int position)
                {
                    return new CASpecialDay()
                    {
                        Position = position,
                        Month = Month,
                        Day = Day,
                        DailyScheduleId = DailyScheduleId,
                    };
                }
            }
        }
    }
}
