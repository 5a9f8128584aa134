/*
 * Builds a pager by hand inside an already launched activity, fills it with What's New page view
 * models, and checks that each page renders as its own layout with its title and text.
 */
using System.Collections.Generic;
using AndroidX.Fragment.App;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class WhatsNewTests
    {
        /// <summary>
        /// Loads the page through the registered MvvmCross loader, so it is initialised from the
        /// title and text bundle as navigation would do.
        /// </summary>
        private static IMvxViewModel Page(string title, string text) => Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(
            new MvxViewModelRequest(typeof(WhatsNewPageViewModel), new MvxBundle(new Dictionary<string, string> { ["title"] = title, ["text"] = text })));

        [Fact]
        public void WhatsNewPagesShowAsTheirFragmentsInThePager()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                app.Device.Tap("OK");

                // Creating the pager, setting it as content and assigning its items all run
                // together on the main thread.
                app.Device.RunOnMain(() =>
                {
                    var activity = (FragmentActivity)app.Device.TopActivity;
                    var pager = new WrapContentHeightViewPager(activity, null) { Id = 1 };
                    activity.SetContentView(pager);
                    pager.ItemsSource = new[] { Page("Clips for 30 days", "Events are kept longer."), Page("Widgets", "See your cameras at a glance.") };
                });

                // Carriage returns are stripped so the expected tree, written with newlines and
                // two-space indents, matches whatever line endings the dump uses.
                var screen = app.Device.Screen().Replace("\r", "");
                Assert.Contains("WrapContentHeightViewPager\n  LinearLayout\n    TextView #whatsNewTitle \"Clips for 30 days\"\n    TextView #whatsNewText \"Events are kept longer.\"\n"
                    + "  LinearLayout\n    TextView #whatsNewTitle \"Widgets\"", screen);
                Assert.Empty(app.Device.Exceptions);
            }
        }
    }
}
