using System;

namespace NordeLin.Library.Core
{
    public static class DateTimeConverter
    {
        /// <summary>
        /// Reads the clock values of a date without a kind as local time, unchanged.
        /// </summary>
        public static DateTime ConvertUnspecifiedDateTimeToLocalTimeWithIdenticalValues(DateTime dateTime)
        {
            return DateTime.SpecifyKind(dateTime, DateTimeKind.Local);
        }
    }
}
