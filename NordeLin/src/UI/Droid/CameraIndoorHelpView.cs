/*
 * Non-exported dialog-style activity whose whole behavior comes from its generic help-view base.
 */
using Android.App;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    [Activity(Theme = @"@style/Theme.Activity.Dialog", Exported = false)]
    public class CameraIndoorHelpView : AbstractCameraHelpView<CameraIndoorHelpViewModel>
    {
    }
}
