using Android.OS;
using Android.Views;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// A web page under a toolbar with its title and an up button: the address or the HTML its
    /// view model was handed. Back walks the page history, then closes.
    /// </summary>
    public abstract class AbstractWebViewView<TViewModel> : NordeLinToolbarActivity<TViewModel> where TViewModel : WebViewViewModel
    {
        private BindableWebView _webView;

        protected override int ToolbarResourceId { get { return Resource.Id.ControlSettingsToolbar; } }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.WebViewView);

            _webView = FindViewById<BindableWebView>(Resource.Id.webView);
            if (!string.IsNullOrEmpty(ViewModel.Url))
            {
                _webView.LoadUrl(ViewModel.Url);
            }
        }

        protected override void OnSupportActionBarInitialized()
        {
            base.OnSupportActionBarInitialized();
            SetTitle(ViewModel.Title);
            SetDisplayHomeAsUpEnabled(true);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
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
