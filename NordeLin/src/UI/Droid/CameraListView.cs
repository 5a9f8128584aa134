/*
 * Shows its view model through the CameraListView layout, set after base creation; unlike most
 * sibling screens it does not set Exported.
 */
using Android.App;
using Android.OS;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    [Activity(Label = "Ixdalin Cam")]
    public class CameraListView : NordeLinActivity<CameraListViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.CameraListView);
        }
    }
}
