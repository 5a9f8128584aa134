/*
 * Marker entry for the events type filter, adding no members to its base.
 */
using NordeLin.Core;

namespace NordeLin.Core
{
	public class EventsTypeFilterEntryViewItem : BaseEventsFilterEntryViewItem
	{
		public EventsTypeFilterEntryViewItem() : base () { }
	}
}
