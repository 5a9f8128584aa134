/*
 * Non-exported activity with a dialog theme that shows the camera help screen for exporting and
 * sharing video.
 */
using Android.App;
using NordeLin.Core;

namespace NordeLin.UI.Droid {
	[Activity(Theme = "@style/Theme.Activity.Dialog", Exported = false)]
	public class CameraExportAndVideoShareHelpView : AbstractCameraHelpView<CameraExportAndShareVideoHelpViewModel> {
	}
}
