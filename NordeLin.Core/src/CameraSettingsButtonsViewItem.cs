/*
 * Row that groups the settings buttons and holds the delete-camera button item as a property.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class CameraSettingsButtonsViewItem : CameraSettingsEntryViewItem
	{
		public CameraSettingsDeleteCameraViewItem DeleteCameraViewItem { get; set; }

	}
}
