/*
 * Messenger message naming one event by id, with a flag for whether an event deletion caused it.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class RefreshSingleEventMessage : MvxMessage
    {
        public string EventId { get; set; }

        public bool IsPublishedDueToEventDeletion { get; set; }

        /// <summary>
        /// The deletion flag defaults to false when callers omit it.
        /// </summary>
        public RefreshSingleEventMessage(object sender, string eventId, bool isPublishedDueToEventDeletion = false) : base(sender)
        {
            EventId = eventId;
            IsPublishedDueToEventDeletion = isPublishedDueToEventDeletion;
        }
    }
}
