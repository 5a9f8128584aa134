using NordeLin.Core;

namespace NordeLin.Core
{
	///<summary>
	/// Represents a section within the event list. 
	/// </summary>
	public class EventSectionViewItem : SectionViewItem
	{
		/// <summary>
		/// Adds no members; it exists so the event list can tell its section rows apart by type.
		/// </summary>
		public EventSectionViewItem () {}
	}
}
