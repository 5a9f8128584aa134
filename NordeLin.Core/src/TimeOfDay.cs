using System;

namespace NordeLin.Core
{
    /// <summary>
    /// A clock time without a date, e.g. the start of a camera rule. Times compare by their
    /// clock value; a missing time (null) is earlier than any time.
    /// </summary>
    public class TimeOfDay : IComparable<TimeOfDay>
    {
        public TimeOfDay(int hours, int minutes, int seconds)
        {
            Hours = hours;
            Minutes = minutes;
            Seconds = seconds;
        }

        public int Hours { get; }

        public int Minutes { get; }

        public int Seconds { get; }

        public double TotalMinutes => Hours * 60 + Minutes + Seconds / 60d;

        private int TotalSeconds => (Hours * 60 + Minutes) * 60 + Seconds;

        public int CompareTo(TimeOfDay other) => other == null ? 1 : TotalSeconds.CompareTo(other.TotalSeconds);

        public static bool operator >(TimeOfDay left, TimeOfDay right) => left != null && left.CompareTo(right) > 0;

        public static bool operator <(TimeOfDay left, TimeOfDay right) => right > left;
    }
}
