using Android.App;
using Android.Content;
using Android.Util;
using QuasaDex.Notifications.Core;
using QuasaDex.Notifications.Droid;
using MvvmCross.Platform;

namespace NordeLin.UI.Droi
{
	/// <summary>
	/// Exported, so other apps can send it intents that match the filter below.
	/// </summary>
	[BroadcastReceiver(Exported = true)]
	[IntentFilter(new[] { IntentFilterAction }, DataScheme = "x-quasadex", DataHost = "notification", DataPath = "guid", DataPathPattern = "/guid/.*")]
	public class SilentNotificationBroadcastReceiver : NMSilentNotificationBroadcastReceiver
	{
		private const string IntentFilterAction = "SILENT_NOTIFICATION";
		private const string IntentFilterDataScheme = "x-quasadex";
		private const string IntentFilterDataHost = "notification";
		private const string IntentFilterDataPath = "guid";
		private const string IntentFilterDataPathPattern = "/guid/.*";
	}
}
