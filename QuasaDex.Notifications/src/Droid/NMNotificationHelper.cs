/*
 * Moves a notification from its source to the receiving broadcast and turns it into a posted
 * Android notification. The Create methods pack the values into an intent, and the FromBundle
 * readers unpack them on the receiving side. CreateNotification builds the visible notification
 * from that same bundle. Intent matching ignores extras, so the action and the Guid URI alone
 * decide which pending intent belongs to a Guid.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using MvvmCross.Platform;
using Newtonsoft.Json;
using QuasaDex.Notifications.Core;
using Uri = Android.Net.Uri;

namespace QuasaDex.Notifications.Droid
{
    /// <summary>
    /// Builds the broadcasts that carry a notification to the app's
    /// <see cref="NMSilentNotificationBroadcastReceiver"/>, reads their values back, and builds the
    /// notification shown from them. The Guid travels in the data URI
    /// (x-quasadex://notification/guid/{guid}), everything else in the extras.
    /// </summary>
    public static class NMNotificationHelper
    {
        /// <summary>
        /// Every carrier broadcast uses this action. Together with the Guid URI, it identifies one
        /// notification.
        /// </summary>
        public const string SilentNotificationAction = "SILENT_NOTIFICATION";

        private const string DataUriPrefix = "x-quasadex://notification/guid/";
        private const string TitleKey = "QUASADEX_TITLE";
        private const string TextKey = "QUASADEX_TEXT";
        private const string ActionKey = "QUASADEX_ACTION";
        private const string SoundKey = "QUASADEX_SOUND";
        private const string CategoryKey = "QUASADEX_CATEGORY";
        private const string TypeKey = "QUASADEX_TYPE";
        private const string UserInfoKey = "QUASADEX_USER_INFO";
        private const string WhenKey = "QUASADEX_WHEN";
        private const string AutoCancelKey = "QUASADEX_AUTO_CANCEL";

        public static PendingIntent CreateShowNotificationPendingIntent(Context context, Guid guid, string title, string text, string action, Uri sound, string categoryIdentifier, NMNotificationType type, IDictionary<string, string> userInfo, long when, bool autoCancel)
        {
            var intent = CreateShowNotificationIntent(guid, title, text, action, sound, categoryIdentifier, type, userInfo, when, autoCancel);
            // The request code is 0 for every Guid. UpdateCurrent therefore replaces the extras of
            // an existing pending intent for the same Guid, so rescheduling keeps one target that
            // carries the newest values.
            return PendingIntent.GetBroadcast(context, 0, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
        }

        /// <summary>
        /// The broadcast itself, for a notification that is to be shown at once.
        /// </summary>
        public static Intent CreateShowNotificationIntent(Guid guid, string title, string text, string action, Uri sound, string categoryIdentifier, NMNotificationType type, IDictionary<string, string> userInfo, long when, bool autoCancel)
        {
            // The type travels as its int value. User info travels as one JSON string, and a null
            // map is sent as {}, so the reader always gets a dictionary back.
            return CreateShowNotificationIntent(guid)
                .PutExtra(TitleKey, title)
                .PutExtra(TextKey, text)
                .PutExtra(ActionKey, action)
                .PutExtra(SoundKey, sound?.ToString())
                .PutExtra(CategoryKey, categoryIdentifier)
                .PutExtra(TypeKey, (int)type)
                .PutExtra(UserInfoKey, JsonConvert.SerializeObject(userInfo ?? new Dictionary<string, string>()))
                .PutExtra(WhenKey, when)
                .PutExtra(AutoCancelKey, autoCancel);
        }

        /// <summary>
        /// Matches the pending intent made for the same Guid, which is all an alarm needs to be
        /// cancelled.
        /// </summary>
        public static PendingIntent CreateCancelShowNotificationPendingIntent(Context context, Guid guid)
        {
            // This intent has no extras. Because matching ignores extras, the result is the
            // pending intent that CreateShowNotificationPendingIntent made for this Guid.
            return PendingIntent.GetBroadcast(context, 0, CreateShowNotificationIntent(guid), PendingIntentFlags.Immutable);
        }

        /// <summary>
        /// Gives Guid.Empty when the URI carries no Guid.
        /// </summary>
        public static Guid GuidFromDataUri<T>(Uri dataUri)
        {
            // The Guid is the URI's last path segment. A null URI or an unparseable segment is
            // logged as an error naming T.
            if (dataUri != null && Guid.TryParse(dataUri.LastPathSegment, out var guid))
            {
                return guid;
            }
            Mvx.Error("{0}: no notification Guid in {1}", typeof(T).Name, dataUri);
            return Guid.Empty;
        }

        public static string TitleFromBundle(Bundle bundle) => bundle?.GetString(TitleKey);

        public static string TextFromBundle(Bundle bundle) => bundle?.GetString(TextKey);

        public static string ActionFromBundle(Bundle bundle) => bundle?.GetString(ActionKey);

        /// <summary>
        /// A null bundle gives 0, which is LocalNotification. GetInt also returns 0 for a missing
        /// key.
        /// </summary>
        public static NMNotificationType TypeFromBundle(Bundle bundle) => (NMNotificationType)(bundle?.GetInt(TypeKey) ?? 0);

        public static IDictionary<string, string> UserInfoFromBundle(Bundle bundle)
        {
            var serializedUserInfo = bundle?.GetString(UserInfoKey);
            // A missing bundle or key yields an empty dictionary, not null.
            return serializedUserInfo == null ? new Dictionary<string, string>() : JsonConvert.DeserializeObject<Dictionary<string, string>>(serializedUserInfo);
        }

        /// <summary>
        /// The notification opens the app with the same extras; it rings, vibrates and lights as
        /// the configuration says, with its own sound if it has one.
        /// </summary>
        public static Notification CreateNotification(Context context, Guid guid, Bundle bundle, INMNotificationConfigurationServiceAndroid configuration)
        {
            var openAppIntent = context.PackageManager.GetLaunchIntentForPackage(context.PackageName).PutExtras(bundle);
            // Unlike the readers above, this code needs a non-null bundle. A missing time falls
            // back to now, and a missing auto-cancel falls back to true. The Guid's hash is the
            // request code. With one shared code, every launch intent would match and
            // UpdateCurrent would overwrite the extras of all of them.
            var builder = new Notification.Builder(context)
                .SetSmallIcon(context.ApplicationInfo.Icon)
                .SetContentTitle(TitleFromBundle(bundle))
                .SetContentText(TextFromBundle(bundle))
                .SetWhen(bundle.GetLong(WhenKey, Java.Lang.JavaSystem.CurrentTimeMillis()))
                .SetAutoCancel(bundle.GetBoolean(AutoCancelKey, true))
                .SetColor(configuration.NotificationColor.ToArgb())
                .SetContentIntent(PendingIntent.GetActivity(context, guid.GetHashCode(), openAppIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable));

            if (configuration.Ring)
            {
                var sound = bundle.GetString(SoundKey);
                // A sound carried in the bundle wins over the configured ring sound.
                builder.SetSound(sound != null ? Uri.Parse(sound) : configuration.RingUri);
            }
            if (configuration.Vibrate)
            {
                // Pattern in milliseconds: wait 0, vibrate 250, pause 250, vibrate 250.
                builder.SetVibrate(new long[] { 0, 250, 250, 250 });
            }
            if (configuration.ShowLedLight)
            {
                // The LED uses the notification color, on for 1000 ms and off for 1000 ms.
                builder.SetLights(configuration.NotificationColor.ToArgb(), 1000, 1000);
            }
            return builder.Build();
        }

        private static Intent CreateShowNotificationIntent(Guid guid)
        {
            // The URI is the prefix followed by the Guid's hyphenated form, which GuidFromDataUri
            // reads back.
            return new Intent(SilentNotificationAction, Uri.Parse(DataUriPrefix + guid));
        }
    }
}
