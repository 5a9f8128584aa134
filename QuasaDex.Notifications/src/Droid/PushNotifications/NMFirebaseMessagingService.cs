using System;
using Android.App;
using Firebase.Messaging;
using Java.Lang;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using QuasaDex.Notifications.Core;

namespace QuasaDex.Notifications.Droid.PushNotifications
{
    /// <summary>
    /// Takes the app's pushes from Firebase and sends each as the broadcast the app's
    /// <see cref="NMSilentNotificationBroadcastReceiver"/> shows or hands on; pushes with one
    /// collapse key share a Guid, so the later replaces the earlier.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class NMFirebaseMessagingService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            MvxAndroidSetupSingleton.EnsureInitialized(ApplicationContext);
            var converter = Mvx.Resolve<INMPushPayloadConverterServiceAndroidEx>();
            var collapseId = converter.GetCollapseIdFromRemoteMessage(message);
            SendBroadcast(NMNotificationHelper.CreateShowNotificationIntent(collapseId == Guid.Empty ? Guid.NewGuid() : collapseId, converter.GetTitleFromRemoteMessage(message), converter.GetTextFromRemoteMessage(message), null,
                converter.GetNotificationSoundFromRemoteMessage(message), converter.GetCategoryIdentifierFromRemoteMessage(message), NMNotificationType.PushNotification,
                converter.GetUserInfoFromRemoteMessage(message), JavaSystem.CurrentTimeMillis(), true));
        }
    }
}
