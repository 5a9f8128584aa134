/*
 * Gets and deletes this device's Firebase Cloud Messaging token, turning the Firebase tasks into
 * awaitable .NET tasks.
 */
using System.Threading.Tasks;
using Android.Gms.Extensions;
using Firebase.Messaging;
using QuasaDex.Notifications.Core.PushNotifications;

namespace QuasaDex.Notifications.Droid.PushNotifications
{
    /// <summary>
    /// The device's push token from Firebase Cloud Messaging.
    /// </summary>
    public class NMFirebasePushBackendService : INMPushBackendService
    {
        public async Task<string> GetTokenAsync()
        {
            var token = await FirebaseMessaging.Instance.GetToken().AsAsync<Java.Lang.Object>();
            // A null result gives a null token, which reads as not registered.
            return token?.ToString();
        }

        public Task DeleteTokenAsync()
        {
            return FirebaseMessaging.Instance.DeleteToken().AsAsync<Java.Lang.Object>();
        }
    }
}
