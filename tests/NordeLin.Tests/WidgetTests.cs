/*
 * Exercises the camera-list and event-list home-screen widgets against a TestApp whose fake
 * backend is seeded with cameras and events. Each test renders a widget by provider name, reads
 * its view tree as text, and taps views by id and one-based index. It then checks both the redrawn
 * tree and the backend's stored state. ChangeBackend edits the seed data before or between renders
 * to model refused requests, offline cameras, empty lists, a dead backend and extra cameras or
 * events.
 */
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
            // Splitting on a newline, four spaces and LinearLayout cuts the tree into row chunks.
            // The id may be followed by a bracket or a space, because a tap annotation either ends
            // with it or lists more keys. Single throws unless exactly one row matches.
            var rows = screen.Split("\n    LinearLayout");
            return rows.Single(r => r.Contains("=" + id + "]") || r.Contains("=" + id + " "));
        }

        [Fact]
        public async Task TheCameraWidgetShowsACameraRowAndItsOnOffIconSwitchesTheCameraOffForAnHour()
        {
            using (var app = new TestApp())
            {
                var screen = Show(app.Device, Cameras);
                // Three detail areas mean three camera rows. Each row is then checked for its own
                // state: a snapshot bitmap, an off placeholder, and a lighting switch.
                Assert.Equal(3, Regex.Matches(screen, "LinearLayout #widgetOpenDetailArea").Count);
                Assert.Contains("ImageView #widgetImageView bitmap 480x270", Row(screen, "cam-1"));
                Assert.Contains("TextView #widgetEmptyTitleTextView \"Camera off\"", Row(screen, "cam-2"));
                Assert.Contains("@drawable/ic_lights_on_device [tap: SwitchLightOnOff", Row(screen, "cam-3"));

                // Indexes are one-based: [1] is cam-1's row and [3] is cam-3's.
                Assert.True(app.Device.TapWidget("widgetOnOffImageView[1]"));

                var row = Row(app.Device.WidgetScreen(Cameras), "cam-1");
                Assert.Contains("@drawable/ic_device_off", row);
                Assert.Contains("\"Camera off\"", row);
                var camera = JArray.Parse(await new HttpClient().GetStringAsync(app.BackendUrl + "cameras")).Single(c => (string)c["cameraId"] == "cam-1");
                Assert.False((bool)camera["enabled"]);
                // The off switch stores an end time about an hour ahead, so its distance from now
                // must fall between 59 and 60 minutes.
                Assert.InRange(((DateTime)camera["enabledOffUntil"] - DateTime.UtcNow).TotalMinutes, 59, 60);

                app.Device.TapWidget("widgetOpenDetailArea[3]");
                var detail = Assert.IsType<CameraDetailView>(app.Device.TopActivity);
                Assert.Equal("cam-3", detail.ViewModel.CameraId);
                // Tapping cam-1's image while a detail screen is on top reuses that same activity
                // and switches it to cam-1, rather than stacking a new screen.
                app.Device.TapWidget("widgetImageView[1]");
                Assert.Same(detail, app.Device.TopActivity);
                Assert.Contains("TextView #cameraDetailCameraId \"cam-1\"", app.Device.Screen());
                Assert.Empty(app.Device.Exceptions);
            }
        }
    
        [Fact]
        public void ANotificationSwitchTheBackendRefusesIsRolledBack()
        {
            using (var app = new TestApp())
            {
                Show(app.Device, Cameras);
                // Removing cam-1 after the first render keeps it on the widget while the backend
                // no longer knows it, so its switch is refused and cam-2's succeeds.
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
                // Marking cam-1 offline makes the backend unable to reach it, so the switch fails
                // and the cameras are fetched again.
                app.ChangeBackend(seed => seed["cameras"].First(c => (string)c["cameraId"] == "cam-1")["isOnline"] = false);

                app.Device.TapWidget("widgetOnOffImageView[1]");

                // After the refetch, cam-1's on/off icon is hidden but still carries a tap that
                // would send ValueKey False.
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

                // Disposing the backend makes the refresh tap's load fail; the list is then hidden
                // behind the error message.
                app.Backend.Dispose();
                app.Device.TapWidget("widgetRefetchButtonView");

                var screen = app.Device.WidgetScreen(Cameras);
                Assert.Contains("TextView #widgetMessageTextView \"Could not load. Tap refresh to try again.\"", screen);
                Assert.Contains("ListView #widgetListView [gone]", screen);
            }
        }
    
        [Fact]
        public void TheEventWidgetShowsEachCamerasNewestEventAndItsTapsOpenTheEventScreens()
        {
            using (var app = new TestApp())
            {
                var screen = Show(app.Device, Events);
                var frontDoor = Row(screen, "ev-1");
                Assert.Contains("ImageView #widget_event_list_item_iv_snapshot bitmap 288x162", frontDoor);
                Assert.Contains("ImageView #widget_event_list_item_iv_event @drawable/event_list_motion", frontDoor);
                Assert.Contains("TextView #widget_event_list_item_tv_message \"Motion detected\"", frontDoor);
                Assert.Contains("TextView #widget_event_list_item_tv_event_count \"2\"", frontDoor);
                Assert.Contains("@drawable/widget_event_list_status_alarm_off", Row(screen, "ev-4"));
                Assert.Contains("ImageView #widget_event_list_item_iv_shared @drawable/ic_shared\n", Row(screen, "ev-5"));

                // Tapping the second row's body opens that row's event, while tapping the first
                // row's count opens the full event list.
                app.Device.TapWidget("widget_event_list_item_lo_parent[2]");
                var detail = Assert.IsType<EventDetailView>(app.Device.TopActivity);
                Assert.Equal(("cam-2", "ev-4"), (detail.ViewModel.CameraId, detail.ViewModel.EventId));
                app.Device.TapWidget("widget_event_list_item_tv_event_count[1]");
                Assert.IsType<AllEventsListView>(app.Device.TopActivity);
                Assert.Empty(app.Device.Exceptions);
            }
        }

        [Theory]
        [InlineData(99, "99")]
        [InlineData(100, "99+")]
        public void AnEventRowShowsTheNewestEventOfItsCameraAndCapsItsUnseenCount(int unseen, string count)
        {
            using (var app = new TestApp())
            {
                app.ChangeBackend(seed =>
                {
                    // Adds cam-2 events so its count reaches the case value; minutes cycle through
                    // i % 60, so every timestamp stays valid for any count.
                    for (int i = 0; i < unseen; i++)
                    {
                        ((JArray)seed["events"]).Add(new JObject { ["eventId"] = "old-" + i, ["cameraId"] = "cam-2", ["type"] = "Motion", ["title"] = "Old", ["time"] = new DateTime(2026, 1, 1, 0, i % 60, 0, DateTimeKind.Utc) });
                    }
                    ((JArray)seed["cameras"]).Add(new JObject { ["cameraId"] = "cam-4", ["isOnline"] = true, ["cameraLighting"] = new JObject() });
                });

                var screen = Show(app.Device, Events);
                var row = Row(screen, "ev-4");
                Assert.Contains("TextView #widget_event_list_item_tv_message \"Alarm off\"", row);
                // With 99 added events the count reads 99; with 100 it is capped to 99+. cam-4 has
                // no events and gets no row.
                Assert.Contains($"TextView #widget_event_list_item_tv_event_count \"{count}\"", row);
                Assert.DoesNotContain("cam-4", screen);
            }
        }
    
        [Fact]
        public async Task TheWidgetServiceRedrawsACameraRowAndRefetchesBothWidgets()
        {
            using (var app = new TestApp())
            {
                Show(app.Device, Cameras);
                Show(app.Device, Events);
                // The switch reaches the backend first; RefreshCamera then redraws only cam-1's
                // row, which must now read off.
                await Mvx.Resolve<ICameraProcessService>().SwitchCameraOnOrOff(new Camera { CameraId = "cam-1" }, false, -1);

                Mvx.Resolve<IWidgetService>().RefreshCamera("cam-1", false);
                Assert.Contains("\"Camera off\"", Row(app.Device.WidgetScreen(Cameras), "cam-1"));

                app.ChangeBackend(seed =>
                {
                    ((JArray)seed["cameras"]).Add(new JObject { ["cameraId"] = "cam-4", ["enabled"] = true, ["isOnline"] = true, ["cameraLighting"] = new JObject() });
                    ((JArray)seed["events"]).Add(new JObject { ["eventId"] = "ev-9", ["cameraId"] = "cam-4", ["type"] = "SMSAlarm", ["title"] = "Alarm" });
                    ((JArray)seed["events"]).Add(new JObject { ["eventId"] = "ev-10", ["cameraId"] = "cam-3", ["type"] = "ColorDay", ["title"] = "Day mode on", ["time"] = "2026-12-13T08:00:00Z" });
                });
                // A single RefreshWidgets call refetches both widgets, so the new ColorDay event,
                // the new camera and its SMSAlarm event all appear without another explicit
                // update.
                Mvx.Resolve<IWidgetService>().RefreshWidgets();
                Assert.Contains("@drawable/widget_event_list_night_mode_off", Row(app.Device.WidgetScreen(Events), "ev-10"));

                Assert.Contains("ic_device_on", Row(app.Device.WidgetScreen(Cameras), "cam-4"));
                Assert.Contains("@drawable/widget_event_list_status_disarmed", Row(app.Device.WidgetScreen(Events), "ev-9"));
            }
        }
    }
}
