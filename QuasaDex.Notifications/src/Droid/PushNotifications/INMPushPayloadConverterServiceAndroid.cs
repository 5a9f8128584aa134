/*
 * Turns a Firebase RemoteMessage into what an Android notification needs: the silent flag,
 * category, title, text, an image loaded asynchronously, the sound URI and user info. It also
 * reads user info from a notification bundle and checks whether a bundle carries any notification
 * data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Firebase.Messaging;

namespace QuasaDex.Notifications.Droid.PushNotifications
{
	public interface INMPushPayloadConverterServiceAndroid
	{
		bool IsSilentMessage(RemoteMessage message);

		string GetCategoryIdentifierFromRemoteMessage(RemoteMessage message);

		string GetTitleFromRemoteMessage(RemoteMessage message);

		string GetTextFromRemoteMessage(RemoteMessage message);

		Task<Bitmap> GetBitmapFromRemoteMessage(RemoteMessage message);

		IDictionary<string, string> GetUserInfoFromRemoteMessage(RemoteMessage message);
		
		IDictionary<string, string> GetUserInfoFromNotificationBundle(Bundle notificationData);
		
		bool ContainsNotificationBundleAnyNotificationData(Bundle notificationData);

		Uri GetNotificationSoundFromRemoteMessage(RemoteMessage message);
	}
}
