/*
 * Turns camera and notification "off" options into durations in seconds measured from the local
 * clock, and formats second counts, minute counts and DateTimes as display text. Date labels
 * become the localized "Today" or "Yesterday" when they apply. It also joins weekday abbreviations
 * and parses numeric weekday strings. Each time-zone-adjusting formatter converts to local time
 * and then hands off to its "WithoutTimeZoneAdjustment" counterpart, which does the formatting
 * with current culture patterns.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Platform;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class TimeCalculationService : ITimeCalculationService
    {
        /// <summary>
        /// Values without a case return -1, so callers must treat a negative result as no duration.
        /// </summary>
        public int GetNumberOfSecondsForCameraOffTimeOption(CameraOffTimeOption option)
        {
            switch (option)
            {
                case CameraOffTimeOption.OneHour:
                    return 3600;

                case CameraOffTimeOption.OffForNextThreeHours:
                    return GetNumberOfSecondsInThreeHours();

                case CameraOffTimeOption.OffUntilTonight:
                    return GetNumberOfSecondsUntilEightOClockInTheEvening();

                case CameraOffTimeOption.OffUntilTomorrowMorning:
                    return GetNumberOfSecondsUntilSevenOClockInTheMorning();

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Mirrors the camera mapping and shares the same helpers, so both option sets always yield
        /// equal durations.
        /// </summary>
        public int GetNumberOfSecondsForNotificationOffTimeOption(NotificationOffTimeOption option)
        {
            switch (option)
            {
                case NotificationOffTimeOption.OneHour:
                    return 3600;

                case NotificationOffTimeOption.OffForNextThreeHours:
                    return GetNumberOfSecondsInThreeHours();

                case NotificationOffTimeOption.OffUntilTonight:
                    return GetNumberOfSecondsUntilEightOClockInTheEvening();

                case NotificationOffTimeOption.OffUntilTomorrowMorning:
                    return GetNumberOfSecondsUntilSevenOClockInTheMorning();

                default:
                    return -1;
            }
        }

        private int GetNumberOfSecondsInThreeHours()
        {
            const int secondsInThreeHours = 10800;
            return secondsInThreeHours;
        }

        private int GetNumberOfSecondsUntilEightOClockInTheEvening()
        {
            var currentTime = DateTime.Now;
            var eveningTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, 20, 0, 0);
            // Hour above 19 means 20:00 or later today, so the target moves to tomorrow's 20:00;
            // at 21:30 this gives 22.5 hours (81000 s), at 19:59 it gives 60 s.
            if (currentTime.Hour > 19)
            {
                eveningTime = eveningTime.AddDays(1);
            }
            return (int)(eveningTime - currentTime).TotalSeconds;
        }

        private int GetNumberOfSecondsUntilSevenOClockInTheMorning()
        {
            var currentTime = DateTime.Now;

            // The target is always 07:00 on the next calendar day, even when called before 07:00;
            // at 22:00 that is 32400 s, at 02:00 it is 104400 s.
            var tomorrow = currentTime.AddDays(1);
            var tomorrowMorningTime = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, 7, 0, 0);
            return (int)(tomorrowMorningTime - currentTime).TotalSeconds;
        }

        public string GetFormattedStringInHourMinuteSeconds(long seconds)
        {
            // Integer division splits the total, for example 3725 gives 1 hour, 125 left, then 2
            // minutes and 5 seconds, so "01:02:05"; 125 alone gives "02:05" with no hour field.
            var hours = seconds / 3600;
            var remainingSeconds = seconds - (hours * 60 * 60);
            var minutes = remainingSeconds / 60;
            remainingSeconds = remainingSeconds - (minutes * 60);

            if (hours > 0)
            {
                return $"{hours:00}:{minutes:00}:{remainingSeconds:00}";
            }

            return $"{minutes:00}:{remainingSeconds:00}";
        }

        public string GetFormattedTimeInHourMinutes(long minutes)
        {
            // Hours are not wrapped at 24, so 135 gives "02:15" and 1500 gives "25:00".
            var hours = minutes / 60;
            var remainingMinutes = minutes - hours * 60;
            return $"{hours:00}:{remainingMinutes:00}";
        }

        public string GetFormattedTimeInHourMinutesInLocalTimeZone(DateTime time)
        {
            // An Unspecified kind is not rejected; only a warning is logged and the conversion
            // below still runs.
            if (time.Kind == DateTimeKind.Unspecified)
            {
                Mvx.Warning("Cannot format a DateTime with DateTimeKind.Unspecified. Assuming local time but this needs to be checked.");
            }

            time = time.ToLocalTime();
            return GetFormattedTimeInHourMinutesWithoutTimeZoneAdjustment(time);
        }

        public string GetFormattedTimeInHourMinutesWithoutTimeZoneAdjustment(DateTime time)
        {
            // "t" is the current culture's short time pattern, so the output may be 24-hour or
            // AM/PM.
            return time.ToString("t");
        }

        public string GetFormattedDate(DateTime time)
        {
            if (time.Kind == DateTimeKind.Unspecified)
            {
                Mvx.Warning("Cannot format a DateTime with DateTimeKind.Unspecified. Assuming local time but this needs to be checked.");
            }

            time = time.ToLocalTime();
            return GetFormattedDateWithoutTimeZoneAdjustment(time);
        }

        public string GetFormattedDateWithoutTimeZoneAdjustment(DateTime time)
        {
            // Compares against the local DateTime.Today, so the input must already be in local
            // time; a date two or more days back falls through to the fixed dd.MM.yyyy form.
            if (time.Date == DateTime.Today)
            {
                return NMResources.GetString("Today");
            }

            if (time.Date == DateTime.Today.AddDays(-1))
            {
                return NMResources.GetString("Yesterday");
            }
            return time.ToString("dd.MM.yyyy");
        }

        public string GetFormattedTimeInDateHourMinutesFromDateTime(DateTime time)
        {
            if (time.Kind == DateTimeKind.Unspecified)
            {
                Mvx.Warning("Cannot format a DateTime with DateTimeKind.Unspecified. Assuming local time but this needs to be checked.");
            }

            time = time.ToLocalTime();
            return GetFormattedTimeInDateHourMinutesFromDateTimeWithoutTimeZoneAdjustment(time);
        }

        public string GetFormattedTimeInDateHourMinutesFromDateTimeWithoutTimeZoneAdjustment(DateTime time)
        {
            return GetFormattedDateWithoutTimeZoneAdjustment(time) + " " + time.ToString("t");
        }

        /// <summary>
        /// The format receives the date label as {0} and the short time as {1}.
        /// </summary>
        public string GetFormattedTimeInDateHourMinutesFromDateTimeWithoutTimeZoneAdjustment(DateTime time, string format)
        {
            var datePart = GetFormattedDateWithoutTimeZoneAdjustment(time);
            var timePart = time.ToString("t");

            return string.Format(format, datePart, timePart);
        }

        public string GetFormattedTimeInHourMinutes(TimeOfDay time)
        {
            // Adding the minutes to today's midnight lets the culture's short time pattern format
            // a bare time of day.
            return DateTime.Today.AddMinutes(time.TotalMinutes).ToString("t");
        }

        public string GetFormattedWeekdays(List<DayOfWeek> weekdays, int abbreviationLength)
        {
            string formattedDays = "";
            // A null list yields an empty string; entries are joined with three spaces in list
            // order, duplicates included.
            if (weekdays != null)
            {
                foreach (DayOfWeek day in weekdays)
                {
                    if (formattedDays.Length > 0)
                    {
                        formattedDays += "   ";
                    }
                    formattedDays += day.ToAbbreviationString(abbreviationLength);
                }
            }
            return formattedDays;
        }

        public bool TryParseDayOfWeek(string dayOfWeekName, out DayOfWeek dayOfWeek)
        {
            var parsedNumber = 0;
            if (Int32.TryParse(dayOfWeekName, out parsedNumber))
            {
                // Numbers 1 to 6 map to Monday through Saturday; any other integer, including 0, 7
                // or negatives, maps to Sunday and still returns true.
                switch(parsedNumber)
                {
                    case 1:
                        dayOfWeek = DayOfWeek.Monday;
                        break;
                    case 2:
                        dayOfWeek = DayOfWeek.Tuesday;
                        break;
                    case 3:
                        dayOfWeek = DayOfWeek.Wednesday;
                        break;
                    case 4:
                        dayOfWeek = DayOfWeek.Thursday;
                        break;
                    case 5:
                        dayOfWeek = DayOfWeek.Friday;
                        break;
                    case 6:
                        dayOfWeek = DayOfWeek.Saturday;
                        break;
                    default:
                        dayOfWeek = DayOfWeek.Sunday;
                        break;
                }

                return true;
            }
            // Non-numeric input returns false with Sunday as the out value.
            dayOfWeek = DayOfWeek.Sunday;
            return false;
        }
    }
}
