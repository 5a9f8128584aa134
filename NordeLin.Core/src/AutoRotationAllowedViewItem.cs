/*
 * Settings row that pairs an auto-rotation flag with the command that sets it.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class AutoRotationAllowedViewItem : CameraSettingsEntryViewItem
	{
		public bool IsAllowed { get; set; }
		public IMvxCommand SetAutoRotationAllowedCommand { get; set; }
	}
}
