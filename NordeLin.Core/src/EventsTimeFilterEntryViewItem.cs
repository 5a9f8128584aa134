/*
 * Marker entry for the events time filter, adding no members to its base.
 */
using NordeLin.Core;

namespace NordeLin.Core
{
	public class EventsTimeFilterEntryViewItem : BaseEventsFilterEntryViewItem
	{
		public EventsTimeFilterEntryViewItem() : base () { }
	}
}
