/*
 * Event row view item that adds nothing of its own: the constructor forwards every argument,
 * including isSelected (default false), to AbstractEventViewItem.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class EventViewItem : AbstractEventViewItem
	{
		public EventViewItem (Event evt, Camera camera, IMvxCommand toggleIsSeenCommand, IMvxCommand toggleIsFavoriteCommand, IMvxCommand deleteCommand, bool isSelected = false) : base (evt, camera, toggleIsSeenCommand, toggleIsFavoriteCommand, deleteCommand, isSelected) {
		}
	}
}
