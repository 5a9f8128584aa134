/*
 * Adds Android-only options to the shared notification configuration: ringing with a sound URI,
 * vibration, LED light and the notification color.
 */
using Android.Net;
using QuasaDex.Notifications.Core;

namespace QuasaDex.Notifications.Droid
{
	public interface INMNotificationConfigurationServiceAndroid : INMNotificationConfigurationService
	{
		bool Ring { get; set; }

		Uri RingUri { get; set; }
		
		bool Vibrate { get; set; }
		
		bool ShowLedLight { get; set; }

		Android.Graphics.Color NotificationColor { get; set; }
	}
}
