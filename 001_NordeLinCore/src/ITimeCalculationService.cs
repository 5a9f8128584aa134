using System;
using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// Off-time durations, and times, dates and weekdays as display texts.
    /// </summary>
    public interface ITimeCalculationService
    {
        int GetNumberOfSecondsForCameraOffTimeOption(CameraOffTimeOption option);
        int GetNumberOfSecondsForNotificationOffTimeOption(NotificationOffTimeOption option);
        string GetFormattedStringInHourMinuteSeconds(long seconds);
        string GetFormattedTimeInHourMinutes(long minutes);
        string GetFormattedTimeInHourMinutesInLocalTimeZone(DateTime time);
        string GetFormattedTimeInHourMinutesWithoutTimeZoneAdjustment(DateTime time);
        string GetFormattedDate(DateTime time);
        string GetFormattedDateWithoutTimeZoneAdjustment(DateTime time);
        string GetFormattedTimeInDateHourMinutesFromDateTime(DateTime time);
        string GetFormattedTimeInDateHourMinutesFromDateTimeWithoutTimeZoneAdjustment(DateTime time);
        string GetFormattedTimeInDateHourMinutesFromDateTimeWithoutTimeZoneAdjustment(DateTime time, string format);
        string GetFormattedTimeInHourMinutes(TimeOfDay time);
        string GetFormattedWeekdays(List<DayOfWeek> weekdays, int abbreviationLength);
        bool TryParseDayOfWeek(string dayOfWeekName, out DayOfWeek dayOfWeek);
    }
}
