using System.Linq;
using Android.Host;
using MvvmCross.Droid.Views;
using NordeLin.Core;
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

                app.Device.Tap("OK");
                app.Device.Tap("Accept");

                Assert.IsType<CameraListView>(app.Device.TopActivity);
                screen = app.Device.Screen();
                Assert.Contains("TextView #cameraTitle \"Front door\"", screen);
                Assert.Contains("TextView #cameraTitle \"Living room\"", screen);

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
                app.Device.Tap("Go back");
                Assert.Null(app.Device.TopDialog);
                var terms = app.Device.TopActivity;

                app.Device.Tap("Decline");
                app.Device.Tap("Decline and sign out");

                Assert.True(terms.IsFinishing);
                Assert.DoesNotContain(terms, app.Device.Activities);
                Assert.IsType<SettingsTermsAndConditionsView>(app.Device.TopActivity);
                Assert.Single(app.Device.Activities);
            }
        }

        [Fact]
        public void AnUnknownLanguageIsReportedWithoutACrash()
        {
            using (var app = new TestApp("fr-FR"))
            {
                app.Device.Launch();

                var screen = app.Device.Screen();
                Assert.IsType<SettingsTermsAndConditionsView>(app.Device.TopActivity);
                Assert.Contains("Dialog AlertDialog \"" + QuasaDex.Resources.Core.NMResources.GetString("unknown_language_or_devicetype_exception_alert_title") + "\"", screen);
                Assert.Empty(app.Device.Exceptions);
            }
        }
    }
}
