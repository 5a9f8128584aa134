using Android.App;
using Android.Content;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;

namespace QuasaDex.Notifications.Droid.LocalNotifications
{
    /// <summary>
    /// A reboot loses every alarm: once the device has booted, the scheduled local notifications
    /// still to come are set again.
    /// </summary>
    [BroadcastReceiver(Exported = true)]
    [IntentFilter(new[] { Intent.ActionBootCompleted })]
    public class NMBootCompletedBroadcastReceiver : MvxBroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            base.OnReceive(context, intent);
            Mvx.IocConstruct<NMLocalNotificationService>().InitializeAlarmManagerNotificationsAndScheduledNotificationsAfterReboot();
        }
    }
}
