/*
 * Settings button row that holds a press command and a flag that selects the dark button style.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class CameraSettingsButtonViewItem : CameraSettingsEntryViewItem
	{
		// extends CameraSettingsEntryViewItem
		public IMvxCommand ButtonPressedCommand { get; set; }
		public bool IsDarkButton { get; set; }

	}
}
