using System;
using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// One event a camera recorded. Two instances with the same EventId stand for the same event;
    /// events order by time.
    /// </summary>
    public class Event : IComparable<Event>
    {
        public string EventId { get; set; }

        public string CameraId { get; set; }

        public string CameraTitleText { get; set; }

        public string Title { get; set; }

        public EventType Type { get; set; }

        public IList<EventTag> MappedTags { get; set; } = new List<EventTag>();

        public bool IsCameraBeingSharedWithMe { get; set; }

        public bool IsSeen { get; set; }

        public DateTime Time { get; set; }

        /// <summary>
        /// Time with the clock values of the camera's time zone.
        /// </summary>
        public DateTime TimeInLocalCameraTimeZone { get; set; }

        public int CompareTo(Event other)
        {
            if (other == null)
            {
                return 1;
            }

            var byTime = Time.CompareTo(other.Time);
            return byTime != 0 ? byTime : string.CompareOrdinal(EventId, other.EventId);
        }

        public override bool Equals(object obj) => obj is Event other && other.EventId == EventId;

        public override int GetHashCode() => EventId?.GetHashCode() ?? 0;
    }

    public enum EventType
    {
        Motion,
        MotionExt,
        SMSAlarm,
        AlarmDisarmed,
        ColorNight,
        ColorDay
    }

    public enum EventTag
    {
        Motion,
        Ai,
        Sound
    }
}
