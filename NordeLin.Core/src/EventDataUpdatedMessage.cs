/*
 * Messenger message telling receivers which kind of event data update occurred, via an action
 * value set at construction.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class EventDataUpdatedMessage : MvxMessage
    {
        public EventDataUpdatedMessage(object sender, EventDataUpdateAction action) : base(sender)
        {
            Action = action;
        }

        public EventDataUpdateAction Action { get; private set; }
    }
}
