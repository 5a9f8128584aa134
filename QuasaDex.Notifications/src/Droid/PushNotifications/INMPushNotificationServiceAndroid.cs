/*
 * Android push settings: a custom permission alert with its title, body and button texts, and
 * resetting the permission-denied status.
 */
namespace QuasaDex.Notifications.Droid.PushNotifications
{
	public interface INMPushNotificationServiceAndroid
	{
		bool UseCustomPermissionAlert { get; set; }
		
		string PermissionAlertTitle { get; set; }

		string PermissionAlertBody { get; set; }

		string PermissionAlertGrantPermissionButtonTitle { get; set; }

		string PermissionAlertDenyPermissionButtonTitle { get; set; }

		void ResetPermissionDeniedStatus();
	}
}
