/*
 * Filter entry in the events filter list that carries a settable camera identifier.
 */
using NordeLin.Core;

namespace NordeLin.Core
{
	public class EventsCameraFilterViewItem : BaseEventsFilterEntryViewItem
	{
		public EventsCameraFilterViewItem() : base() {}

		public string CameraId { get; set; }
	}
}
