/*
 * Reduces an event's timestamp to local midnight of the day it happened, for grouping or comparing
 * events by local date.
 */
using System;

namespace NordeLin.Core
{
    public static class EventExtensions
    {
        public static DateTime GetLocalDateTime(this Event evt)
        {
            // A null event falls back to the current local time, which is not truncated to
            // midnight.
            if (evt == null)
            {
                return DateTime.Now;
            }

            var localTime = evt.Time.ToLocalTime();

            // Rebuilding from Year, Month and Day drops the time of day and marks the result as
            // Local.
            return new DateTime(localTime.Year, localTime.Month, localTime.Day, hour: 0, minute: 0, second: 0, kind: DateTimeKind.Local);
        }
    }
}
