/*
 * Marker entry for the events filter's reset button, adding no members.
 */
using NordeLin.Core;

namespace NordeLin.Core
{
	public class EventsFilterResetButtonViewItem : BaseEventsFilterEntryViewItem
	{
		public EventsFilterResetButtonViewItem() : base() { }
	}
}
