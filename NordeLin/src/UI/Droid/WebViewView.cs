/*
 * Declares a portrait, non-exported web view activity on the toolbar theme; its behaviour comes
 * from AbstractWebViewView bound to WebViewViewModel.
 */
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    [global::Android.App.ActivityAttribute(Theme = "@style/Theme.Toolbar",
       ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait,
       Exported = false)]
    public class WebViewView : AbstractWebViewView<WebViewViewModel>
    {
        public WebViewView()
        {
        }
    }
}
