/*
 * Text input row that adds a command for confirming the entered text to the settings-entry base.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class CameraSettingsTextInputViewItem : CameraSettingsEntryViewItem
	{
		// Extends CameraSettingsEntryViewItem
		public IMvxCommand TextConfirmedCommand{ get; set; }
	}
}
