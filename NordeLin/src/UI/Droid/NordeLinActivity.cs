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
    /// permission answers) to the services that asked for them, and shows the request of an intent
    /// Android hands to it when it is opened again on top (SingleTop).
    /// </summary>
    public abstract class NordeLinActivity<TViewModel> : MvxActivity<TViewModel> where TViewModel : class, IMvxViewModel
    {
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            Intent = intent;
            var request = Mvx.Resolve<MvxAndroidViewsContainer>().GetRequestFromIntent(intent);
            if (request != null)
                ViewModel = (TViewModel)Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
        }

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
