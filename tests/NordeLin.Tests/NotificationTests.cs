/*
 * Runs notification paths on fresh apps. A scheduled notification stored before a reboot is set
 * again on the boot broadcast and shown only after its time has passed. Pushes reach an app that
 * was never launched: a plain one as a visible notification, a silent one as a messenger message.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using NordeLin.Core;
using QuasaDex.Notifications.Core.LocalNotifications;
using Xunit;

namespace NordeLin.Tests
{
    public class NotificationTests
    {
        [Fact]
        public void AfterARebootAStoredNotificationIsSetAgainAndShownWhenDue()
        {
            using var app = new TestApp();
            app.Device.Launch();
            var due = DateTime.Now.AddSeconds(5);
            Mvx.Resolve<INMLocalNotificationService>().ScheduledNotifications = new List<NMLocalNotification>
            {
                new NMLocalNotification { Id = "door", DateTime = due, Title = "Motion at the door", Text = "Front camera" }
            };

            var device = app.Boot();
            device.Broadcast(Intent.ActionBootCompleted);
            device.FireAlarms();
            // Alarms fired before the due time must show nothing. The wait then goes 200 ms past
            // the due time before the alarms fire again.
            Assert.DoesNotContain("Notification", device.Screen());
            SpinWait.SpinUntil(() => DateTime.Now > due.AddMilliseconds(200));
            device.FireAlarms();

            // "No activity" shows that the notification appears without any screen being opened.
            Assert.Equal("No activity\nNotification \"Motion at the door\" \"Front camera\"\n", device.Screen());
        }

        [Fact]
        public void APushReachesTheAppThatIsNotRunningAndASilentOneArrivesAsSilentNotificationMessage()
        {
            using var app = new TestApp();
            app.Device.Push(new Dictionary<string, string> { ["title"] = "Motion at the door", ["body"] = "Front camera" });
            Assert.Equal("No activity\nNotification \"Motion at the door\" \"Front camera\"\n", app.Device.Screen());

            SilentNotificationMessage received = null;
            // The token is held until the test ends, which keeps the subscription in place for the
            // silent push; disposing it ends the subscription.
            using var token = Mvx.Resolve<IMvxMessenger>().Subscribe<SilentNotificationMessage>(m => received = m);
            app.Device.Push(new Dictionary<string, string> { ["type"] = NotificationConstants.SilentNotificationTypeLightOn, ["cameraId"] = "cam-1" });

            Assert.Equal((SilentNotificationType.Illumination, "cam-1"), (received.SilentNotificationType, received.CameraId));
            Assert.Empty(app.Device.Exceptions);
        }
    }
}
