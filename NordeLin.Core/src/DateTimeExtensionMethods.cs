/*
 * Converts between DateTime values and Unix epoch milliseconds, and classifies an event time
 * against the current local day. The relative-day checks all measure from DateTime.Today, which is
 * local midnight, so their results depend on the device time zone and on when they are called.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    using System;

    public static class DateTimeExtensionMethods
    {
        public static long ToUnixMillis(this DateTime dateTime)
        {
            // Converts to UTC before subtracting the epoch, so Local and Unspecified values are
            // shifted by the local offset first; for example, one second after the epoch in UTC
            // gives 1000, and any fractional millisecond is truncated by the cast.
            return (long)(dateTime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        public static DateTime FromUnixMillisToUniversalTime(this DateTime dateTime, long unixMillis)
        {
            // The result has Kind Utc; negative input gives times before the epoch.
            return (new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds(unixMillis);
        }

        public static bool IsToday(this DateTime dateTime, DateTime eventTime)
        {
            // Compares only the calendar date part, so any time of day on the current local date
            // counts.
            return eventTime.Date == DateTime.Today;
        }

        public static bool IsYesterday(this DateTime dateTime, DateTime eventTime)
        {
            return eventTime.Date == DateTime.Today.AddDays(-1);
        }

        public static bool IsThreeDaysAgo(this DateTime dateTime, DateTime eventTime)
        {
            // The cutoff is local midnight three days back: if today is day 10, the cutoff is the
            // start of day 7, so an event at 23:00 on day 7 counts but one at 23:59 on day 6 does
            // not; future times also count.
            var oldestDateToSearch = DateTime.Today.AddDays(-3);

            return eventTime >= oldestDateToSearch;
        }

        public static bool IsSevenDaysAgo(this DateTime dateTime, DateTime eventTime)
        {
            // Same rule with a seven-day cutoff: on day 10, anything from the start of day 3
            // onward returns true.
            var oldestDateToSearch = DateTime.Today.AddDays(-7);

            return eventTime >= oldestDateToSearch;
        }
    }
}
