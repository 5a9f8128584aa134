/*
 * Turns camera and notification off-time options into seconds and formats times, dates and weekday
 * lists as text. It also reads a weekday name back into a DayOfWeek.
 */
using System;
using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// Off-time durations, and times, dates and weekdays as display texts.
    /// </summary>
    public interface ITimeCalculationService
    {
        /// <summary>
        /// Each of these two returns the length, in seconds, of the chosen off-time option.
        /// </summary>
        int GetNumberOfSecondsForCameraOffTimeOption(CameraOffTimeOption option);
        int GetNumberOfSecondsForNotificationOffTimeOption(NotificationOffTimeOption option);
        string GetFormattedTimeInHourMinutesWithoutTimeZoneAdjustment(DateTime time);
        string GetFormattedDateWithoutTimeZoneAdjustment(DateTime time);
        string GetFormattedWeekdays(List<DayOfWeek> weekdays, int abbreviationLength);
        bool TryParseDayOfWeek(string dayOfWeekName, out DayOfWeek dayOfWeek);
    }
}
