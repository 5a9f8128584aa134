using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Host;
using MvvmCross.Platform;
using Newtonsoft.Json.Linq;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class WidgetTests
    {
        private const string Cameras = "WidgetCameraListProvider";
        private const string Events = "WidgetEventListProvider";

        private static string Show(AndroidDevice device, string provider)
        {
            device.UpdateWidget(provider);
            return device.WidgetScreen(provider);
        }

        // The lines of the row whose first tap target names the camera or event.
        private static string Row(string screen, string id)
        {
            var rows = screen.Split("\n    LinearLayout");
            return rows.Single(r => r.Contains("=" + id + "]") || r.Contains("=" + id + " "));
        }

        [Fact]
        public async Task TheCameraWidgetShowsACameraRowAndItsOnOffIconSwitchesTheCameraOffForAnHour()
        {
            using (var app = new TestApp())
            {
                var screen = Show(app.Device, Cameras);
                Assert.Equal(3, Regex.Matches(screen, "LinearLayout #widgetOpenDetailArea").Count);
                Assert.Contains("ImageView #widgetImageView bitmap 480x270", Row(screen, "cam-1"));
                Assert.Contains("TextView #widgetEmptyTitleTextView \"Camera off\"", Row(screen, "cam-2"));
                Assert.Contains("@drawable/ic_lights_on_device [tap: SwitchLightOnOff", Row(screen, "cam-3"));

                Assert.True(app.Device.TapWidget("widgetOnOffImageView[1]"));

                var row = Row(app.Device.WidgetScreen(Cameras), "cam-1");
                Assert.Contains("@drawable/ic_device_off", row);
                Assert.Contains("\"Camera off\"", row);
                var camera = JArray.Parse(await new HttpClient().GetStringAsync(app.BackendUrl + "cameras")).Single(c => (string)c["cameraId"] == "cam-1");
                Assert.False((bool)camera["enabled"]);
                Assert.InRange(((DateTime)camera["enabledOffUntil"] - DateTime.UtcNow).TotalMinutes, 59, 60);

                app.Device.TapWidget("widgetOpenDetailArea[3]");
                var detail = Assert.IsType<CameraDetailView>(app.Device.TopActivity);
                Assert.Equal("cam-3", detail.ViewModel.CameraId);
                Assert.Empty(app.Device.Exceptions);
            }
        }
    
        [Fact]
        public void ANotificationSwitchTheBackendRefusesIsRolledBack()
        {
            using (var app = new TestApp())
            {
                Show(app.Device, Cameras);
                app.ChangeBackend(seed => seed["cameras"].First(c => (string)c["cameraId"] == "cam-1").Remove());

                app.Device.TapWidget("widgetNotificationOnOffImageView[1]");
                app.Device.TapWidget("widgetNotificationOnOffImageView[2]");

                var screen = app.Device.WidgetScreen(Cameras);
                Assert.Contains("@drawable/ic_notification_on", Row(screen, "cam-1"));
                Assert.Contains("@drawable/ic_notification_off", Row(screen, "cam-2"));
                Assert.Empty(app.Device.Exceptions);
            }
        }

        [Fact]
        public void ASwitchOfACameraTheBackendCannotReachRefetchesTheCameras()
        {
            using (var app = new TestApp())
            {
                Show(app.Device, Cameras);
                app.ChangeBackend(seed => seed["cameras"].First(c => (string)c["cameraId"] == "cam-1")["isOnline"] = false);

                app.Device.TapWidget("widgetOnOffImageView[1]");

                Assert.Contains("ImageView #widgetOnOffImageView @drawable/ic_device_on [tap: SwitchCameraOnOff CameraIdKey=cam-1 ValueKey=False] [gone]", Row(app.Device.WidgetScreen(Cameras), "cam-1"));
            }
        }

        [Fact]
        public void TheWidgetSaysWhenThereIsNothingToShowAndWhenTheLoadFailed()
        {
            using (var app = new TestApp())
            {
                app.ChangeBackend(seed => seed["cameras"] = new JArray());
                Assert.Contains("TextView #widgetMessageTextView \"Nothing to show yet.\"", Show(app.Device, Cameras));

                app.Backend.Dispose();
                app.Device.TapWidget("widgetRefetchButtonView");

                var screen = app.Device.WidgetScreen(Cameras);
                Assert.Contains("TextView #widgetMessageTextView \"Could not load. Tap refresh to try again.\"", screen);
                Assert.Contains("ListView #widgetListView [gone]", screen);
            }
        }
    }
}
