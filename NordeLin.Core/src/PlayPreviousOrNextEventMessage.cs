/*
 * Messenger message used in two shapes: one carries only a play direction type, the other an event
 * id with flags for whether earlier and later events exist.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class PlayPreviousOrNextEventMessage : MvxMessage
    {
        /// <summary>
        /// Leaves EventId null and both flags false.
        /// </summary>
        public PlayPreviousOrNextEventMessage(object sender, PlayEventMessageType playEventMessageType) : base(sender)
        {
            PlayEventMessageType = playEventMessageType;

        }

        /// <summary>
        /// Leaves PlayEventMessageType at its default value.
        /// </summary>
        public PlayPreviousOrNextEventMessage(object sender, string eventId, bool hasPreviousEvent, bool hasNextEvent) : base(sender)
        {
            EventId = eventId;
            HasPreviousEvent = hasPreviousEvent;
            HasNextEvent = hasNextEvent;
        }

        public PlayEventMessageType PlayEventMessageType { get; private set; }

        public string EventId { get; private set; }

        public bool HasPreviousEvent { get; private set; }

        public bool HasNextEvent { get; private set; }

    }
}
