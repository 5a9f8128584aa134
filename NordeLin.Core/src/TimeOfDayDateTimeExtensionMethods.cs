using System;

namespace NordeLin.Core
{
    public static class TimeOfDayDateTimeExtensionMethods
    {
        // convert a DateTime to a TimeOfDay
        public static TimeOfDay GetTimeOfDay(this DateTime dateTime)
        {
            return new TimeOfDay(dateTime.Hour, dateTime.Minute, dateTime.Second);
        }
    }
}
