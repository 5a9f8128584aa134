/*
 * Settings row that pairs a privacy-sound allowed flag with the command that sets it.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class CameraSettingsPrivacySoundViewItem : CameraSettingsEntryViewItem
	{
		public bool IsAllowed { get; set; }
		public IMvxCommand SetPrivacySoundAllowedCommand { get; set; }
	}
}
