/*
 * Receives SILENT_NOTIFICATION broadcasts for the x-quasadex notification data URI and lets the
 * base receiver process each one first. When the bundle carries neither a title nor text, the type
 * and cameraId entries from its user info are published as a SilentNotificationMessage on the
 * MvvmCross messenger. Other view models or services can then react to camera changes.
 */
using Android.App;
using Android.Content;
using Android.Util;
using QuasaDex.Notifications.Core;
using QuasaDex.Notifications.Droid;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
	[BroadcastReceiver(Exported = true)]
	[IntentFilter(new[] { IntentFilterAction }, DataScheme = "x-quasadex", DataHost = "notification", DataPath = "guid", DataPathPattern = "/guid/.*")]
	public class SilentNotificationBroadcastReceiver : NMSilentNotificationBroadcastReceiver
	{
		private const string IntentFilterAction = "SILENT_NOTIFICATION";
		private const string IntentFilterDataScheme = "x-quasadex";
		private const string IntentFilterDataHost = "notification";
		private const string IntentFilterDataPath = "guid";
		private const string IntentFilterDataPathPattern = "/guid/.*";
		private const string TypeKey = "type";
		private const string CameraIdKey = "cameraId";

		/// <summary>
		/// A silent notification (nothing to show) tells the app of a change at a camera: the push's
		/// data names its type and camera id.
		/// </summary>
		public override void OnReceive(Context context, Intent intent)
		{
			base.OnReceive(context, intent);
			var extras = intent.Extras;
			// Notifications that have a title or text are not published as silent messages.
			if (string.IsNullOrEmpty(NMNotificationHelper.TitleFromBundle(extras)) && string.IsNullOrEmpty(NMNotificationHelper.TextFromBundle(extras)))
			{
				var data = NMNotificationHelper.UserInfoFromBundle(extras);
				// A missing key leaves the out variable at its default value, and that value is
				// published as it is.
				data.TryGetValue(TypeKey, out var type);
				data.TryGetValue(CameraIdKey, out var cameraId);
				Mvx.Resolve<IMvxMessenger>().Publish(new SilentNotificationMessage(this, type, cameraId));
			}
		}
	}
}
