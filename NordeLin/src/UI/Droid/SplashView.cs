/*
 * An activity of NordeLinActivity for SplashViewModel that shows the splash layout. NoHistory
 * keeps it out of the back stack once the user leaves it.
 */
using Android.App;
using Android.OS;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    [Activity(Label = "Ixdalin Cam", NoHistory = true)]
    public class SplashView : NordeLinActivity<SplashViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SplashView);
        }
    }
}
