using System;
using Android.App;
using Android.Content;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using QuasaDex.Core.Droid;
using QuasaDex.Notifications.Core;

namespace QuasaDex.Notifications.Droid
{
    /// <summary>
    /// Receives the notifications sent to the app as broadcasts (see
    /// <see cref="NMNotificationHelper"/>) and builds them only now, so their size is not limited.
    /// In the foreground, or when there is nothing to show, the app gets an
    /// <see cref="NMNotificationMessage"/>; otherwise the notification is posted. The app need not
    /// be running: its setup runs first.
    /// </summary>
    public abstract class NMSilentNotificationBroadcastReceiver : MvxBroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            base.OnReceive(context, intent);
            Guid notificationId = NMNotificationHelper.GuidFromDataUri<NMSilentNotificationBroadcastReceiver>(intent.Data);
            Mvx.Resolve<INMLocalNotificationInfoDataService>().RemoveScheduledNotification(notificationId);

            var extras = intent.Extras;
            string title = NMNotificationHelper.TitleFromBundle(extras);
            bool isSilent = string.IsNullOrEmpty(title) && string.IsNullOrEmpty(NMNotificationHelper.TextFromBundle(extras));
            bool inForeground = Mvx.Resolve<INMAndroidApplicationStateMonitor>().ApplicationState == NMAndroidApplicationState.Foreground;

            if (inForeground || isSilent)
            {
                var message = new NMNotificationMessage(this, title, inForeground, NMNotificationHelper.TypeFromBundle(extras), NMNotificationHelper.ActionFromBundle(extras), NMNotificationHelper.UserInfoFromBundle(extras), isSilent);
                Mvx.Resolve<IMvxMessenger>().Publish(message);
            }
            else if (!notificationId.Equals(Guid.Empty))
            {
                var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                notificationManager.Notify(notificationId.GetHashCode(), NMNotificationHelper.CreateNotification(context, notificationId, extras, Mvx.Resolve<INMNotificationConfigurationServiceAndroid>()));
            }
        }
    }
}
