/*
 * Pairs a shareable camera with a command that toggles it in the friend details.
 */
using NordeLin.Core;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class FriendDetailCameraViewItem : IViewItem
	{
		public ShareableCamera Camera { get; set; }

		public IMvxCommand ToggleIsOnCommand { get; set; }
	}
}
