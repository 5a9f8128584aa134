/*
 * Settings row that pairs an audio-recording allowed flag with the command that sets it.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class CameraSettingsAudioRecordingViewItem : CameraSettingsEntryViewItem
	{
		public bool IsAllowed{ get; set; }
		public IMvxCommand SetAudioRecordingAllowedCommand{ get; set; }
	}
}
