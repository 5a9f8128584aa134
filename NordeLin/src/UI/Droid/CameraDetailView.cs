/*
 * A screen that other apps cannot start; it sets the CameraDetailView layout for its view model
 * only after base.OnCreate has run.
 */
using Android.App;
using Android.OS;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    [Activity(Label = "Ixdalin Cam", Exported = false)]
    public class CameraDetailView : NordeLinActivity<CameraDetailViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.CameraDetailView);
        }
    }
}
