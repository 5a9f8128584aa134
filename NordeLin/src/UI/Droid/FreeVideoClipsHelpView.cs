/*
 * A dialog-themed help screen that other apps cannot start, wholly inherited from
 * AbstractCameraHelpView.
 */
using Android.App;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    [Activity(Theme = "@style/Theme.Activity.Dialog", Exported = false)]
    public class FreeVideoClipsHelpView : AbstractCameraHelpView<FreeVideoClipsHelpViewModel>
    {
    }
}
