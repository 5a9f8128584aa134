/*
 * Formats second counts as clock-style strings, the time left until a date as hours, minutes and
 * seconds, and the age of a date as a localized relative phrase.
 */
using System;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class TimeConversionService : ITimeConversionService
    {
        public string ConvertToString(int secs, bool longStyle)
        {
            // Example 3725: 1 hour, 2 minutes, 5 seconds, giving "01:02:05" plus the localized
            // hours word when longStyle is set.
            int hours = (int)Math.Floor((double)secs / 3600);
            int minutes = (int)Math.Floor((double)secs / 60 % 60);
            int seconds = secs % 60;

            if (hours > 0)
            {
                String timeString = hours.ToString("D2") + ":" + minutes.ToString("D2") + ":" + seconds.ToString("D2");
                if (longStyle)
                {
                    return timeString + " " + NMResources.GetString("common_hours");
                }
                else
                {
                    return timeString;
                }
            }

            if (minutes > 0 || seconds > 0)
            {
                String timeString = minutes.ToString("D2") + ":" + seconds.ToString("D2");
                if (longStyle)
                {
                    return timeString + " " + NMResources.GetString("common_minutes");
                }
                else
                {
                    return timeString;
                }
            }

            // Only zero reaches here, giving "00:00" with no unit word even in long style.
            return minutes.ToString("D2") + ":" + seconds.ToString("D2");
        }

        public string ConvertToStringForMediaPlayer(double secs, bool showHours)
        {
            int hours = (int)Math.Floor(secs / 3600);
            int minutes = (int)Math.Floor(secs / 60 % 60);
            // Fractional seconds are truncated, so 65.7 gives "01:05", or "00:01:05" when
            // showHours forces the hour field.
            int seconds = (int)(secs % 60);

            if (hours > 0 | showHours)
            {
                return hours.ToString("D2") + ":" + minutes.ToString("D2") + ":" + seconds.ToString("D2");
            }

            return minutes.ToString("D2") + ":" + seconds.ToString("D2");
        }

        public string DurationUntil(DateTime date)
        {
            DateTime utcNow = DateTime.UtcNow;
            date = date.ToUniversalTime();

            TimeSpan span = date.Subtract(utcNow);
            double totalSeconds = span.TotalSeconds;

            int hourInSeconds = 3600;
            // Hours are floored and minutes come from the remainder; a date 2 h 5 m 30 s ahead
            // gives "2h 05m 30s", with hours unpadded.
            int hours = (int)Math.Floor(totalSeconds / hourInSeconds);
            int minutes = (int)Math.Floor((totalSeconds - hours * hourInSeconds) / 60);
            int seconds = (int)(totalSeconds % 60);

            return hours.ToString() + "h " + minutes.ToString("D2") + "m " + seconds.ToString("D2") + "s";
        }

        public string ConvertToTwitterTime(DateTime date)
        {
            date = date.ToUniversalTime();
            DateTime utcDate = DateTime.UtcNow;
            TimeSpan span = utcDate.Subtract(date);
            // Math.Abs makes future dates read the same as past ones.
            double differenceInSeconds = Math.Abs(span.TotalSeconds);
            double differenceInMinutes = differenceInSeconds / 60.0;

            if (differenceInSeconds < 60)
            {
                return NMResources.GetString("timeJustNow");
            }
            else if (differenceInSeconds < 120)
            {
                return NMResources.GetString("timeOneMinuteAgo");
            }
            else if (differenceInMinutes < 60)
            {
                // differenceInMinutes is rounded when formatted, so 119 seconds is one minute but 150
                // seconds shows as 3 minutes.
                return string.Format(NMResources.GetString("timeMinutesAgo"), differenceInMinutes.ToString("0"));
            }
            else if (differenceInMinutes < 120)
            {
                return NMResources.GetString("timeOneHourAgo");
            }
            else if (differenceInMinutes < 1440)
            {
                // Hours are floored rather than rounded, so 3 h 50 m shows as 3 hours; under 120
                // minutes was handled above as "one hour ago".
                var hours = Math.Floor(differenceInMinutes / 60.0);
                return string.Format(NMResources.GetString("timeHoursAgo"), hours.ToString("0"));
            }
            else if (differenceInMinutes < 2880)
            {
                return NMResources.GetString("timeYesterday");
            }
            else
            {
                // Dates two days or older show day and month name only, with no year, in the
                // user's time zone.
                return date.ToLocalTime().ToString("dd. MMMM");
            }
        }
    }
}
