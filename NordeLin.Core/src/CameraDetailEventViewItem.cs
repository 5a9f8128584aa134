/*
 * Presents one event of a camera as a camera-detail list item, passing the seen, favorite and
 * delete commands to the base with a final false.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    public class CameraDetailEventViewItem : AbstractEventViewItem
    {
        // Constructor
        public CameraDetailEventViewItem(Event evt, Camera camera,
            IMvxCommand toggleIsSeenCommand,
			IMvxCommand toggleIsFavoriteCommand, IMvxCommand deleteCommand) : base(evt, camera, toggleIsSeenCommand, toggleIsFavoriteCommand,
																				   deleteCommand, false)
        {
        }
    }
}
