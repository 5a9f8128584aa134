/*
 * Keeps the host activity's action bar in step with a fragment's title and back-button setting.
 * Each property setter pushes its value to the activity at once, and OnStart pushes both again.
 * The second push matters when values are set before the fragment is attached, because the
 * activity is not available then. Only activities that implement IActionBarProvidingActivity are
 * updated.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Droid.BindingContext;
using QuasaDex.Core;
using QuasaDex.Core.Droid;
using QuasaDex.Resources.Core;

namespace NordeLin.UI.Droid
{
    public abstract class AbstractToolbarTitleChangeView : NMSupportFragment
    {
        private string _title;
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                UpdateTitle();
            }
        }

        private bool _backButtonShouldBeVisible;
        public bool BackButtonShouldBeVisible
        {
            get => _backButtonShouldBeVisible;
            set
            {
                _backButtonShouldBeVisible = value;
                UpdateBackButtonVisibility();
            }
        }

        public override void OnStart()
        {
            base.OnStart();

            // Reapplies both settings because setter calls made while no activity was attached did
            // nothing.
            UpdateTitle();
            UpdateBackButtonVisibility();
        }

        private void UpdateTitle()
        {
            // A null title is skipped, so the action bar keeps whatever title it already showed.
            if ((Title != null) && (Activity is IActionBarProvidingActivity actionBarProvidingActivity))
            {
                actionBarProvidingActivity.SetActionBarTitle(Title);
            }
        }

        private void UpdateBackButtonVisibility()
        {
            // Unlike the title, this is applied even when never set, so the default false hides
            // the back button.
            if (Activity is IActionBarProvidingActivity actionBarProvidingActivity)
            {
                actionBarProvidingActivity.SetBackButtonVisibility(BackButtonShouldBeVisible);
            }
        }
    }
}
