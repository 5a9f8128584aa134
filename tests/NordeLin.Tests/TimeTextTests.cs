/*
 * Checks the app's time texts. These cover relative day names, weekday abbreviations, durations,
 * player times, "ago" texts, the seconds each off option lasts, and epoch milliseconds. Some tests
 * resolve the services from the container set up by the class fixture, and others construct
 * TimeCalculationService or TimeConversionService directly.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Platform;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class TimeTextTests : IClassFixture<LaunchedApp>
    {
        [Fact]
        public void DurationsDatesAndWeekdaysReadAsTheAppsTexts()
        {
            var calculation = Mvx.Resolve<ITimeCalculationService>();
            var conversion = Mvx.Resolve<ITimeConversionService>();
            var clock = Mvx.Resolve<IDateTimeService>();

            Assert.Equal("Today", calculation.GetFormattedDateWithoutTimeZoneAdjustment(clock.Now));
            Assert.Equal("Yesterday", calculation.GetFormattedDateWithoutTimeZoneAdjustment(clock.Today.AddHours(-1)));
            Assert.Equal("05.03.2020", calculation.GetFormattedDateWithoutTimeZoneAdjustment(new DateTime(2020, 3, 5)));
            // Each weekday is cut to 3 letters, and the days are joined by three spaces.
            Assert.Equal("Mon   Wed", calculation.GetFormattedWeekdays(new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Wednesday }, 3));
            // 3725 s is 1 h 2 min 5 s, which gives 01:02:05, with " h" added in long style.
            Assert.Equal("01:02:05 h", conversion.ConvertToString(3725, true));
            Assert.Equal("Just now", conversion.ConvertToTwitterTime(clock.UtcNow));
            // The extra half second covers the time that passes before the call, so the text still
            // reads 05s.
            Assert.Equal("1h 02m 05s", conversion.DurationUntil(clock.UtcNow.AddSeconds(3725.5)));
            // The third argument is the precision: 2 weeks to 3 decimal places.
            Assert.Equal(2, clock.DifferenceBetweenDateAndCurrentDateInWeeks(clock.Now.AddDays(-14)), 3);
        }

        [Theory]
        [InlineData("OneHour", 3600)]
        [InlineData("OffForNextThreeHours", 10800)]
        [InlineData("Always", -1)]
        public void FixedOffOptionsLastTheirSeconds(string option, int seconds)
        {
            var calculation = new TimeCalculationService();

            // Both enums share these names, so one string parses into each. Always gives -1.
            Assert.Equal(seconds, calculation.GetNumberOfSecondsForCameraOffTimeOption(Enum.Parse<CameraOffTimeOption>(option)));
            Assert.Equal(seconds, calculation.GetNumberOfSecondsForNotificationOffTimeOption(Enum.Parse<NotificationOffTimeOption>(option)));
        }

        [Fact]
        public void OffUntilTonightEndsAtEightAndUntilMorningAtSevenTomorrow()
        {
            var calculation = new TimeCalculationService();
            var now = DateTime.Now;
            // From 20:00 onwards, the next "tonight" is 20:00 tomorrow.
            var tonight = now.Date.AddHours(20).AddDays(now.Hour >= 20 ? 1 : 0);
            var tomorrowMorning = now.Date.AddDays(1).AddHours(7);

            // The -2 to 1 s window allows for the time passing between the two clock reads and for
            // rounding.
            Assert.InRange(calculation.GetNumberOfSecondsForCameraOffTimeOption(CameraOffTimeOption.OffUntilTonight) - (tonight - now).TotalSeconds, -2, 1);
            Assert.InRange(calculation.GetNumberOfSecondsForNotificationOffTimeOption(NotificationOffTimeOption.OffUntilTomorrowMorning) - (tomorrowMorning - now).TotalSeconds, -2, 1);
        }

        [Theory]
        [InlineData(90, "1 minute ago")]
        [InlineData(600, "10 minutes ago")]
        [InlineData(5400, "1 hour ago")]
        [InlineData(9000, "2 hours ago")]
        [InlineData(100000, "Yesterday")]
        public void PastTimesReadAsHowLongAgo(int secondsAgo, string text)
        {
            // Rows 90 s → 1 minute and 5400 s → 1 hour show whole units counted down. 100000 s is
            // about 27.8 hours and reads Yesterday.
            Assert.Equal(text, Mvx.Resolve<ITimeConversionService>().ConvertToTwitterTime(DateTime.UtcNow.AddSeconds(-secondsAgo)));
        }

        [Theory]
        [InlineData(12, "05. March")]
        [InlineData(23, "06. March")]
        public void TimesOlderThanTwoDaysShowDayAndMonthInTheUsersTimeZone(int utcHour, string text)
        {
            // The day is taken after conversion to the user's zone: 12:30 UTC stays on the same
            // day there, while 23:30 UTC is already the next day.
            Assert.Equal(text, Mvx.Resolve<ITimeConversionService>().ConvertToTwitterTime(new DateTime(2020, 3, 5, utcHour, 30, 0, DateTimeKind.Utc)));
        }

        [Fact]
        public void ALocalTimeGivesTheEpochMillisecondsOfItsInstant()
        {
            var instant = new DateTime(2020, 3, 5, 23, 30, 0, DateTimeKind.Utc);

            // The local conversion must not shift the instant: 1583451000 UTC seconds × 1000.
            Assert.Equal(1583451000000L, instant.ToLocalTime().ToUnixEpochMillis());
        }

        [Theory]
        [InlineData(125, true, "02:05 min")]
        [InlineData(0, true, "00:00")]
        [InlineData(3725, false, "01:02:05")]
        public void DurationsShowTheirUnitOnlyInLongStyle(int seconds, bool longStyle, string text)
        {
            // Long style adds " min" below an hour, but zero gives 00:00 with no unit.
            Assert.Equal(text, Mvx.Resolve<ITimeConversionService>().ConvertToString(seconds, longStyle));
        }

        [Theory]
        [InlineData(59.9, false, "00:59")]
        [InlineData(65, true, "00:01:05")]
        [InlineData(3725, false, "01:02:05")]
        public void PlayerTimesShowHoursWhenAskedOrNeeded(double seconds, bool showHours, string text)
        {
            // 59.9 s shows as 00:59, so the fraction is cut, not rounded. Hours appear when asked
            // for or when the time reaches one hour.
            Assert.Equal(text, new TimeConversionService().ConvertToStringForMediaPlayer(seconds, showHours));
        }

        [Theory]
        [InlineData(DayOfWeek.Sunday, 2, "Su")]
        [InlineData(DayOfWeek.Friday, 3, "Fri")]
        [InlineData(DayOfWeek.Saturday, 9, "")]
        public void WeekdaysAbbreviateTheirNames(DayOfWeek day, int length, string abbreviation)
        {
            // Asking for more letters than the name has gives an empty string, as Saturday with 9
            // does.
            Assert.Equal(abbreviation, day.ToAbbreviationString(length));
        }

        [Theory]
        [InlineData("1", true, DayOfWeek.Monday)]
        [InlineData("7", true, DayOfWeek.Sunday)]
        [InlineData("Monday", false, DayOfWeek.Sunday)]
        public void WeekdayNumbersParseFromMonday(string text, bool parsed, DayOfWeek day)
        {
            // Numbers run from 1 = Monday to 7 = Sunday. A name does not parse, and result is then
            // Sunday, value 0.
            Assert.Equal(parsed, new TimeCalculationService().TryParseDayOfWeek(text, out var result));
            Assert.Equal(day, result);
        }
    }
}
