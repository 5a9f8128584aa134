using Android.OS;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Core.ViewModels;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// A help screen opened as a dialog: its view model's title and, for the camera help view
    /// models, their entries. Back closes it.
    /// </summary>
    public abstract class AbstractCameraHelpView<TViewModel> : NordeLinActivity<TViewModel> where TViewModel : class, IMvxViewModel
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.CameraHelpView);

            if (ViewModel is AbstractCameraHelpViewModel helpViewModel)
            {
                FindViewById<MvxListView>(Resource.Id.helpEntriesListView).ItemsSource = helpViewModel.GetEntries();
            }
        }
    }
}
