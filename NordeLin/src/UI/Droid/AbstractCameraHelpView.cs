using Android.OS;
using Android.Widget;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Core.ViewModels;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// A help screen opened as a dialog: its view model's title and, for the camera help view
    /// models, their entries; for the Wi-Fi error view models, their header and errors, a tap on
    /// one opening its detail. Back closes it.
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
            else if (ViewModel is WifiDetailErrorViewModel errorViewModel)
            {
                FindViewById<TextView>(Resource.Id.helpHeader).Text = errorViewModel.HeaderTitleText;
                var list = FindViewById<MvxListView>(Resource.Id.helpEntriesListView);
                list.ItemTemplateId = Resource.Layout.WifiDetailErrorItem;
                list.ItemClick = new MvxCommand<WifiDetailErrorViewItem>(e => errorViewModel.GetDetailCommand(e.Problem, e.Solution, e.ImageResource, null)());
                list.ItemsSource = errorViewModel.Errors;
            }
        }
    }
}
