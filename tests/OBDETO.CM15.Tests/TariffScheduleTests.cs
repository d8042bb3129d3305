using System;
using OBDETO.CM15.Settings;
using OBDETO.Data;
using Xunit;
using YamlDotNet.Core;

namespace OBDETO.CM15.Tests
{
    public class TariffScheduleTests
    {
        static CATariffSchedule Schedule()
        {
            var daily = new CADailySchedule { Id = 7, Position = 3, Name = "Workday" };
            daily.Add(7, 0, 1);
            daily.Add(23, 30, 2);
            return new CATariffSchedule
            {
                Name = "Winter",
                Version = 2,
                Functionality = 1,
                ActivationDate = new DateTime(2024, 11, 1, 6, 30, 15, 250),
                WeekendDays = new[] { DayOfWeek.Saturday, DayOfWeek.Sunday },
                DailySchedules = new[] { daily },
                SpecialDays = new[] { new CASpecialDay(0, 25, 12, 0) },
            };
        }

        [Fact]
        public void Yaml_RoundTrip()
        {
            var yaml = CM15CATariffSchedule.GenericToYAML(Schedule());
            Assert.StartsWith("schedule:", yaml);
            Assert.Contains("name: \"Winter\"", yaml);

            var back = CM15CATariffSchedule.GenericFromYAMLbytes(CM15CATariffSchedule.GenericToYAMLbytes(Schedule()));

            Assert.Equal("Winter", back.Name);
            Assert.Equal(2, back.Version);
            // only whole seconds are kept
            Assert.Equal(new DateTime(2024, 11, 1, 6, 30, 15), back.ActivationDate);
            Assert.Equal(new[] { DayOfWeek.Saturday, DayOfWeek.Sunday }, back.WeekendDays);
            var daily = Assert.Single(back.DailySchedules);
            Assert.Equal("Workday", daily.Name);
            Assert.Equal(0, daily.Position); // positions are renumbered in file order
            Assert.Equal(2, daily.Records.Length);
            var special = Assert.Single(back.SpecialDays);
            Assert.Equal(25, special.Day);
            Assert.Equal(12, special.Month);
            Assert.Null(back.SeasonalSchedules);
        }

        [Fact]
        public void Yaml_EmptyAndUnknownInput()
        {
            Assert.Null(CM15CATariffSchedule.GenericFromYAML(""));
            Assert.Null(CM15CATariffSchedule.GenericToYAMLbytes(null));
            Assert.Null(CM15CATariffSchedule.GenericFromYAML("{}"));
            Assert.ThrowsAny<YamlException>(() => CM15CATariffSchedule.GenericFromYAML("schedule:\n  colour: red\n"));
        }
    }
}
