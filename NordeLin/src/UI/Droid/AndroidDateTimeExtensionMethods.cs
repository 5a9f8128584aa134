/*
 * Converts between .NET DateTime values and Java Calendar objects by way of milliseconds since the
 * Unix epoch in UTC.
 */
using System;
using Java.Util;

namespace NordeLin.UI.Droid
{
    public static class AndroidDateTimeExtensionMethods
    {
        static DateTime UnixEpochDateTime =>
            new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Local and Unspecified values are first shifted to UTC; the cast drops fractional
        /// milliseconds, so 1970-01-01 00:00:01.5007 UTC gives 1500.
        /// </summary>
        public static long ToUnixEpochMillis(this DateTime dateTime) =>
            (long) dateTime.ToUniversalTime().Subtract(UnixEpochDateTime).TotalMilliseconds;

        public static Calendar ToUtcJavaCalendar(this DateTime dateTime)
        {
            // A UTC zone makes the calendar's fields read as the same UTC instant.
            Calendar utcCalendar = Calendar.GetInstance(Java.Util.TimeZone.GetTimeZone("UTC"));
            utcCalendar.TimeInMillis = dateTime.ToUnixEpochMillis();
            return utcCalendar;
        }

        /// <summary>
        /// Returns a UTC DateTime whatever time zone the calendar has.
        /// </summary>
        public static DateTime ToDateTime(this Calendar calendar) =>
            UnixEpochDateTime.AddMilliseconds(calendar.TimeInMillis);
    }
}
