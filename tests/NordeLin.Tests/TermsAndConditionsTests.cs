/*
 * Walks the terms-and-conditions screen with a fresh TestApp in each test. The first launch shows
 * the terms under an update dialog, and Accept opens the camera list and is remembered after a
 * reboot. Decline asks before it signs out, an unknown language shows an alert, Back walks web
 * history first, and changes-only mode hides the buttons. Screen() dumps the visible views as text
 * lines, which the asserts search.
 */
using System.Collections.Generic;
using NordeLin.Core;
using QuasaDex.Resources.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class TermsAndConditionsTests
    {
        [Fact]
        public void LaunchShowsTheTermsThenAcceptOpensTheCameraList()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var screen = app.Device.Screen();
                Assert.IsType<SettingsTermsAndConditionsView>(app.Device.TopActivity);
                Assert.Contains("Ixdalin Cam records video from your cameras", screen);
                Assert.Contains("Dialog AlertDialog \"Updated terms and conditions\"", screen);

                // OK closes the update dialog before Accept is tapped.
                app.Device.Tap("OK");
                app.Device.Tap("Accept");

                Assert.IsType<CameraListView>(app.Device.TopActivity);
                screen = app.Device.Screen();
                // Both cameras listed come from the backend's seed data.
                Assert.Contains("TextView #cameraTitle \"Front door\"", screen);
                Assert.Contains("TextView #cameraTitle \"Living room\"", screen);

                // Boot keeps the app's data directory, so the stored acceptance makes the second
                // launch skip the terms.
                app.Boot().Launch();
                Assert.IsType<CameraListView>(app.Device.TopActivity);
            }
        }

        [Fact]
        public void DeclineAsksFirstThenReturnsToTheSplashAsRoot()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                app.Device.Tap("OK");

                app.Device.Tap("Decline");
                Assert.Contains("Dialog AlertDialog \"Decline terms and conditions?\"", app.Device.Screen());
                // The dialog closes and the same terms activity stays on top. It is kept to check
                // later that it was finished.
                app.Device.Tap("Go back");
                Assert.Null(app.Device.TopDialog);
                var terms = app.Device.TopActivity;

                app.Device.Tap("Decline");
                app.Device.Tap("Decline and sign out");

                Assert.True(terms.IsFinishing);
                // The read defaults to true, so this passes only if the flag was stored as false.
                Assert.False(app.Device.TopActivity.GetSharedPreferences("QuasaDexUserPreferences", Android.Content.FileCreationMode.Private).GetBoolean("termsAndConditionsAccepted", true));
                // The old terms screen is removed and a new one is the only activity left.
                Assert.DoesNotContain(terms, app.Device.Activities);
                Assert.IsType<SettingsTermsAndConditionsView>(app.Device.TopActivity);
                Assert.Single(app.Device.Activities);
            }
        }

        [Fact]
        public void AnUnknownLanguageIsReportedWithoutACrash()
        {
            // TestApp sets fr-FR as the default thread culture. The expected title is read through
            // NMResources, and the empty Exceptions list shows nothing was thrown on the device.
            using (var app = new TestApp("fr-FR"))
            {
                app.Device.Launch();

                var screen = app.Device.Screen();
                Assert.IsType<SettingsTermsAndConditionsView>(app.Device.TopActivity);
                Assert.Contains("Dialog AlertDialog \"" + NMResources.GetString("unknown_language_or_devicetype_exception_alert_title") + "\"", screen);
                Assert.Empty(app.Device.Exceptions);
            }
        }

        [Fact]
        public void BackWalksTheWebHistoryBeforeLeaving()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                app.Device.Tap("OK");
                // Privacy opens a page inside the terms screen. The first Back goes back in that
                // history and keeps the screen, and the second leaves the app with no activity.
                app.Device.Tap("Privacy");

                app.Device.Back();
                Assert.IsType<SettingsTermsAndConditionsView>(app.Device.TopActivity);
                app.Device.Back();
                Assert.Null(app.Device.TopActivity);
            }
        }

        [Fact]
        public void ChangesOnlyModeShowsTheChangesAndHomeCloses()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                app.Device.Tap("OK");
                app.Device.Tap("Accept");

                // The parameters pick English, hide the accept and decline buttons, and show only
                // the changes. The screen then shows the button row gone and an up arrow in the
                // toolbar.
                app.Show(typeof(SettingsTermsAndConditionsViewModel),
                    new Dictionary<string, string> { ["languageId"] = "en", ["hideAcceptAndDeclineButtons"] = "true", ["shouldShowTermsAndConditionsChangesOnly"] = "true" });

                var screen = app.Device.Screen();
                Assert.Contains("Event clips are now kept for 30 days instead of 14.", screen);
                Assert.Contains("LinearLayout #termsButtons [gone]", screen);
                Assert.Contains("Toolbar \"Terms and conditions\" [up]", screen);
                Assert.Null(app.Device.TopDialog);

                // home is the toolbar's up button. It closes the terms back to the camera list
                // below.
                app.Device.Tap("home");
                Assert.IsType<CameraListView>(app.Device.TopActivity);
            }
        }
    }
}
