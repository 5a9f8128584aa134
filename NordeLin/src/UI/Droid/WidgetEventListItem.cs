/*
 * Wraps one event with its camera's unseen-event count for a widget list row. Ordering, equality
 * and hashing all go to the wrapped event, so two items holding equal events are equal whatever
 * their counts.
 */
using System;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    public class WidgetEventListItem : IComparable
    {
        public Event Event
        {
            get;
            set;
        }

        public int UnseenEventsCount
        {
            get;
            set;
        }

        public static WidgetEventListItem FromEvent(Event eventItem, int unseenEventsCount)
        {
            return new WidgetEventListItem { Event = eventItem, UnseenEventsCount = unseenEventsCount };
        }

        /// <summary>
        /// Any argument that is not an item, null included, returns -1, which places this item
        /// before it.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is WidgetEventListItem)
            {
                return Event.CompareTo(((WidgetEventListItem)obj).Event);
            }

            return -1;
        }

        public override bool Equals(object obj)
        {
            WidgetEventListItem other = obj as WidgetEventListItem;
            return other != null && Event.Equals(other.Event);
        }

        public override int GetHashCode()
        {
            return Event.GetHashCode();
        }
    }
}
