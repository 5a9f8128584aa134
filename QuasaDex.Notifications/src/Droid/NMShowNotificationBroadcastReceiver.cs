/*
 * Handles the broadcast for a scheduled local notification. It first removes the notification's
 * record from the scheduled-notification data service. If the app is in the foreground, it
 * publishes the notification's content as an in-app messenger message. Otherwise it posts the
 * Android notification carried in the intent. Every service it uses is resolved from the MvvmCross
 * container when the broadcast arrives.
 */
using System;
using Android.App;
using Android.Content;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using QuasaDex.Core.Droid;
using QuasaDex.Notifications.Core;

namespace QuasaDex.Notifications.Droid
{
    [Obsolete(@"This should no longer be used, as it - implicitly - imposes a size limit on the notifications.")]
    public abstract class NMShowNotificationBroadcastReceiver
        : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            INMLocalNotificationInfoDataService infoService = Mvx.Resolve<INMLocalNotificationInfoDataService>();

            // The id comes from the intent's data URI and keys both the record removal and the
            // system notification.
            Guid notificationId = NMNotificationHelper.GuidFromDataUri<NMShowNotificationBroadcastReceiver>(intent.Data);

            infoService.RemoveScheduledNotification(notificationId);

            if (Mvx.Resolve<INMAndroidApplicationStateMonitor>().ApplicationState == NMAndroidApplicationState.Foreground)
            {
                string title = NMNotificationHelper.TitleFromBundle(intent.Extras);
                NMNotificationType type = NMNotificationHelper.TypeFromBundle(intent.Extras);
                var userInfo = NMNotificationHelper.UserInfoFromBundle(intent.Extras);
                string action = NMNotificationHelper.ActionFromBundle(intent.Extras);

                var notificationMessage = new NMNotificationMessage(this, title, true, type, action, userInfo, false);
                Mvx.Resolve<IMvxMessenger>().Publish(notificationMessage);
            }
            else
            {
                NotificationManager notificationManager = context.GetSystemService(Context.NotificationService) as NotificationManager;
                var notification = (Notification)intent.GetParcelableExtra(@"NOTIFICATION");
                // Nothing is posted when the intent has no notification or the id is empty. The
                // Guid's hash code serves as the Android notification id, so posting again for the
                // same Guid replaces the shown notification.
                if (null != notification && !notificationId.Equals(Guid.Empty))
                    notificationManager.Notify(notificationId.GetHashCode(), notification);
            }
        }
    }
}
