/*
 * Messenger message with one publicly settable flag recording whether it was published because of
 * an event deletion.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class RefreshAllEventsMessage : MvxMessage
    {
        public bool IsPublishedDueToEventDeletion { get; set; }

        public RefreshAllEventsMessage(object sender, bool isPublishedDueToEventDeletion) : base(sender)
        {
            IsPublishedDueToEventDeletion = isPublishedDueToEventDeletion;
        }
    }
}
