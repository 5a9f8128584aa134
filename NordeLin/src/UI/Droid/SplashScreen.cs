using Android.App;
using MvvmCross.Droid.Views;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// The launcher: sets the app up, then starts it.
    /// </summary>
    [Activity(Label = "Ixdalin Cam", MainLauncher = true, NoHistory = true)]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen() : base(Resource.Layout.SplashView)
        {
        }
    }
}
