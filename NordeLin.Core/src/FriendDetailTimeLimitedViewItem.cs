/*
 * Friend detail row for the time-limited sharing switch, holding a title, its on state, a
 * visibility flag and a toggle command.
 */
using NordeLin.Core;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class FriendDetailTimeLimitedViewItem : IViewItem
	{
		public string Title { get; set; }
		public bool IsOn { get; set; }

		public bool ShouldShowToggleTimeLimitedOption { get; set; }

		public IMvxCommand ToggleIsOnCommand { get; set; }
	}
}
