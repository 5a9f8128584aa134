/*
 * Marker entry for the events sorting option, adding no members to its base.
 */
using NordeLin.Core;

namespace NordeLin.Core
{
	public class EventsSortingEntryViewItem : BaseEventsFilterEntryViewItem
	{
		public EventsSortingEntryViewItem () : base () { }
	}
}
