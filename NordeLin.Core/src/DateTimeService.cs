/*
 * Wraps the static clock so callers can read time through an interface.
 */
using System;

namespace NordeLin.Core
{
    public class DateTimeService : IDateTimeService
    {
        public DateTime Now => DateTime.Now;

        public DateTime Today => DateTime.Today;

        public DateTime UtcNow => DateTime.UtcNow;

        /// <summary>
        /// Keeps local midnight's clock value but labels it UTC without converting it.
        /// </summary>
        public DateTime TodayWithUtcKind => new DateTime(DateTime.Today.Ticks, DateTimeKind.Utc);

        public double DifferenceBetweenDateAndCurrentDateInWeeks(DateTime date)
        {
            return (DateTime.Now - date).TotalDays / 7;
        }
    }
}
