using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using MvvmCross.Platform;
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
            var due = DateTime.Now.AddSeconds(3);
            Mvx.Resolve<INMLocalNotificationService>().ScheduledNotifications = new List<NMLocalNotification>
            {
                new NMLocalNotification { Id = "door", DateTime = due, Title = "Motion at the door", Text = "Front camera" }
            };

            var device = app.Boot();
            device.Broadcast(Intent.ActionBootCompleted);
            device.FireAlarms();
            Assert.DoesNotContain("Notification", device.Screen());
            Thread.Sleep(due - DateTime.Now);
            device.FireAlarms();

            Assert.Equal("No activity\nNotification \"Motion at the door\" \"Front camera\"\n", device.Screen());
        }
    }
}
