/*
 * Delete-camera button that inherits the press command and the dark-style flag unchanged.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    public class CameraSettingsDeleteCameraViewItem : CameraSettingsButtonViewItem
    {
        // extends CameraSettingsButtonViewItem
    }
}
