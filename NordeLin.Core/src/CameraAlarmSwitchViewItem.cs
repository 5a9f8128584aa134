/*
 * Alarm switch row that holds an allowed state, a command to change the switch, and flags for text
 * display and extra height.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class CameraAlarmSwitchViewItem : CameraSettingsEntryViewItem,
	IViewItem
	{
		public bool IsAllowed { get; set; }
		public IMvxCommand ChangeSwitchStateCommand { get; set; }
		public bool IsTextAvailable { get; set; }
		public bool IsNeedToExtendHeight { get; set; }
	}
}
