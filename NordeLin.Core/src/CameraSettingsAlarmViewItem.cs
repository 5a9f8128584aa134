/*
 * Alarm entry in the camera settings list that declares no members of its own.
 */
namespace NordeLin.Core
{
	public class CameraSettingsAlarmViewItem : CameraSettingsEntryViewItem
	{
		// Extends CameraSettingsEntryViewItem
	}
}
