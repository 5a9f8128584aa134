/*
 * Messenger message reporting a zone's name, event trigger and whether it was edited; the
 * sender-only constructor leaves name null, the flag false and the trigger at its default.
 */
using MvvmCross.Plugins.Messenger;
using QuasaDex.Core.Core;

namespace NordeLin.Core
{
    public class ZoneDetailEditedMessage : MvxMessage
    {
        public string Name { get; private set; }

        public ZoneEventTrigger ZoneEventTrigger { get; private set; }

        public bool IsEdited { get; private set; }
        public ZoneDetailEditedMessage(object sender) : base(sender)
        {
        }

        public ZoneDetailEditedMessage(object sender, string name, ZoneEventTrigger zoneEventTrigger, bool isEdited) : base(sender)
        {
            Name = name;
            ZoneEventTrigger = zoneEventTrigger;
            IsEdited = isEdited;
        }
    }
}
