/*
 * Android screen that shows terms and conditions in a web view under a toolbar, bound to its view
 * model through MvvmCross. When the view model's HideAcceptAndDeclineButtons is true, the
 * toolbar's up arrow is enabled, and tapping it runs the view model's CloseCommand. The back key
 * first steps back through pages visited in the web view and falls back to the default back
 * handling once there is no history left.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using NordeLin.Core;
using MvvmCross.Binding.BindingContext;

namespace NordeLin.UI.Droid
{
    [Activity(Label = "Ixdalin Cam", Theme = "@style/Theme.Toolbar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Exported = false)]
    public class SettingsTermsAndConditionsView : NordeLinToolbarActivity<SettingsTermsAndConditionsViewModel>
    {
        private BindableWebView _webView;

        protected override int ToolbarResourceId { get { return Resource.Id.ControlSettingsToolbar; } }


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SettingsTermsAndConditionsView);

            var set = this.CreateBindingSet<SettingsTermsAndConditionsView, SettingsTermsAndConditionsViewModel>();
            // The bound value arrives as object. A null or false value leaves up navigation
            // unchanged, so this binding can only switch it on, never off.
            Action<object> hideAcceptAndDeclineButtons = obj =>
            {
                if (obj != null && (bool)obj)
                {
                    SetDisplayHomeAsUpEnabled((bool)obj);
                }
            };
            set.Bind(hideAcceptAndDeclineButtons).For("Object").To(vm => vm.HideAcceptAndDeclineButtons);
            set.Apply();

            _webView = FindViewById<BindableWebView>(Resource.Id.webView);
            // A transparent background lets whatever lies behind the web view show through the
            // page.
            _webView.SetBackgroundColor(Android.Graphics.Color.Transparent);
        }

        protected override void OnSupportActionBarInitialized()
        {
            base.OnSupportActionBarInitialized();
            // Runs after the base has set up the action bar, so the view model's title can be
            // applied to it.
            SetTitle(ViewModel.Title);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;
            // Android homebutton
            if (id == Android.Resource.Id.Home)
            {
                ViewModel.CloseCommand.Execute();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            if (_webView != null && _webView.CanGoBack())
            {
                _webView.GoBack();
            }
            else
            {
                base.OnBackPressed();
            }
        }
    }
}
