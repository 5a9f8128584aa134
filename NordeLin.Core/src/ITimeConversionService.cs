using System;

namespace NordeLin.Core
{
    /// <summary>
    /// Durations and past times as display texts.
    /// </summary>
    public interface ITimeConversionService
    {
        string ConvertToString(int secs, bool longStyle);
        string ConvertToStringForMediaPlayer(double secs, bool showHours);
        string DurationUntil(DateTime date);
        string ConvertToTwitterTime(DateTime date);
    }
}
