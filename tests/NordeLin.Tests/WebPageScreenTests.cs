/*
 * Drives the web-page screen through a TestApp. It opens the screen with inline HTML, follows a
 * link and backs out through the page history until the screen closes. It then opens the screen
 * with a URL and leaves by the toolbar's home button.
 */
using System.Collections.Generic;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class WebPageScreenTests
    {
        /// <summary>
        /// Hands the view model all three parameters as strings; each case leaves either the URL or
        /// the HTML null.
        /// </summary>
        private static void Show(TestApp app, string title, string url, string html) =>
            app.Show(typeof(WebViewViewModel), new Dictionary<string, string> { ["title"] = title, ["url"] = url, ["htmlContent"] = html });

        [Fact]
        public void TheWebPageShowsWhatItWasHandedBackWalksTheHistoryThenCloses()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                app.Device.Tap("OK");
                var below = app.Device.TopActivity;

                Show(app, "Help", null, "<p>Read the <a href=\"http://localhost/faq\">FAQ</a> first.</p>");
                var screen = app.Device.Screen();
                Assert.IsType<WebViewView>(app.Device.TopActivity);
                Assert.Contains("Toolbar \"Help\" [up]", screen);
                Assert.Contains("BindableWebView #webView \"Read the FAQ first.\"", screen);

                app.Device.Tap("FAQ");
                Assert.Contains("BindableWebView #webView \"http://localhost/faq\"", app.Device.Screen());
                // The first Back returns from the followed link to the inline page; the second,
                // with no history left, closes the screen and reveals the activity below.
                app.Device.Back();
                Assert.Contains("BindableWebView #webView \"Read the FAQ first.\"", app.Device.Screen());
                app.Device.Back();
                Assert.Same(below, app.Device.TopActivity);

                Show(app, "Privacy", "http://localhost/privacy", null);
                Assert.Contains("BindableWebView #webView \"http://localhost/privacy\"", app.Device.Screen());
                app.Device.Tap("home");
                Assert.Same(below, app.Device.TopActivity);
            }
        }
    }
}
