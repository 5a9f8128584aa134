using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Firebase.Messaging;
using MvvmCross.Platform.Droid;
using Path = System.IO.Path;
using Uri = Android.Net.Uri;

namespace QuasaDex.Notifications.Droid.PushNotifications
{
    /// <summary>
    /// Reads Firebase data messages: "title", "body", "category", "image" (a picture's address) and
    /// "sound" (a raw resource of the app); a message with neither title nor body is silent. The
    /// whole data is the user info.
    /// </summary>
    public class NMFirebasePushPayloadConverterService : INMPushPayloadConverterServiceAndroidEx
    {
        private const string TitleKey = "title";
        private const string TextKey = "body";
        private const string CategoryKey = "category";
        private const string ImageKey = "image";
        private const string SoundKey = "sound";

        private static readonly HttpClient HttpClient = new HttpClient();

        private readonly Context _context;

        public NMFirebasePushPayloadConverterService(IMvxAndroidGlobals globals)
        {
            _context = globals.ApplicationContext;
        }

        public bool IsSilentMessage(RemoteMessage message)
        {
            return string.IsNullOrEmpty(GetTitleFromRemoteMessage(message)) && string.IsNullOrEmpty(GetTextFromRemoteMessage(message));
        }

        public string GetCategoryIdentifierFromRemoteMessage(RemoteMessage message) => Value(message, CategoryKey);

        public string GetTitleFromRemoteMessage(RemoteMessage message) => Value(message, TitleKey);

        public string GetTextFromRemoteMessage(RemoteMessage message) => Value(message, TextKey);

        /// <summary>
        /// Downloads the picture into the cache folder and decodes it; null when the message has none.
        /// </summary>
        public async Task<Bitmap> GetBitmapFromRemoteMessage(RemoteMessage message)
        {
            var imageUrl = Value(message, ImageKey);
            if (string.IsNullOrEmpty(imageUrl))
            {
                return null;
            }

            var hash = SHA1.HashData(Encoding.UTF8.GetBytes(imageUrl));
            var filePath = Path.Combine(_context.CacheDir.AbsolutePath, "NMPushImage" + string.Concat(hash.Select(b => b.ToString("x2"))));
            await File.WriteAllBytesAsync(filePath, await HttpClient.GetByteArrayAsync(imageUrl));
            return BitmapFactory.DecodeFile(filePath);
        }

        public IDictionary<string, string> GetUserInfoFromRemoteMessage(RemoteMessage message)
        {
            return new Dictionary<string, string>(message.Data);
        }

        /// <summary>
        /// Firebase puts a tapped notification's data into the launch extras, beside its own
        /// "google."/"gcm." entries, "from" and "collapse_key", which are left out.
        /// </summary>
        public IDictionary<string, string> GetUserInfoFromNotificationBundle(Bundle notificationData)
        {
            var userInfo = new Dictionary<string, string>();
            foreach (var key in notificationData?.KeySet() ?? new List<string>())
            {
                var value = notificationData.GetString(key);
                if (value != null && !key.StartsWith("google.") && !key.StartsWith("gcm.") && key != "from" && key != "collapse_key")
                {
                    userInfo[key] = value;
                }
            }
            return userInfo;
        }

        public bool ContainsNotificationBundleAnyNotificationData(Bundle notificationData)
        {
            return GetUserInfoFromNotificationBundle(notificationData).Count > 0;
        }

        public Uri GetNotificationSoundFromRemoteMessage(RemoteMessage message)
        {
            var sound = Value(message, SoundKey);
            return string.IsNullOrEmpty(sound) ? null : Uri.Parse($"android.resource://{_context.PackageName}/raw/{sound}");
        }

        /// <summary>
        /// The message's collapse key as a Guid: the key itself when it is one, else one derived
        /// from it, so equal keys give equal Guids. Guid.Empty when there is no key.
        /// </summary>
        public Guid GetCollapseIdFromRemoteMessage(RemoteMessage message)
        {
            var collapseKey = message.CollapseKey;
            if (string.IsNullOrEmpty(collapseKey))
            {
                return Guid.Empty;
            }
            return Guid.TryParse(collapseKey, out var guid) ? guid : new Guid(MD5.HashData(Encoding.UTF8.GetBytes(collapseKey)));
        }

        private static string Value(RemoteMessage message, string key)
        {
            return message.Data.TryGetValue(key, out var value) ? value : null;
        }
    }
}
