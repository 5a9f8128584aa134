using Android.App;
using Android.Content;
using Android.Content.PM;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// A screen of the app: it hands the results Android delivers to it (activity results, runtime
    /// permission answers) to the services that asked for them.
    /// </summary>
    public abstract class NordeLinActivity<TViewModel> : MvxActivity<TViewModel> where TViewModel : class, IMvxViewModel
    {
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            Mvx.Resolve<ITransformToActivityService>().OnActivityResult(requestCode, resultCode, data);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Mvx.Resolve<INativeRuntimePermissionsService>().OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
