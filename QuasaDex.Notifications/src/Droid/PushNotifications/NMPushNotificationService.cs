/*
 * Registers the device for pushes through the backend service and keeps the token and a denial
 * flag in the user preferences. Registration first checks the stored denial. With the custom alert
 * on and no token yet, it then waits for the user's answer. Finally it optionally deletes the
 * token before fetching a new one. The switch and the alert texts are set through properties
 * before registration runs.
 */
using System.Threading.Tasks;
using QuasaDex.Data.Core.UserPreferences;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Notifications.Core.PushNotifications;

namespace QuasaDex.Notifications.Droid.PushNotifications
{
    /// <summary>
    /// Keeps the push token in the user preferences. With the custom permission alert on, the user
    /// is asked before the first registration; after a denial nothing registers until the denial
    /// is reset.
    /// </summary>
    public class NMPushNotificationService : INMPushNotificationService, INMPushNotificationServiceAndroid
    {
        private const string PushTokenKey = "QuasaDexPushToken";
        private const string PermissionDeniedKey = "QuasaDexPushPermissionDenied";

        private readonly INMPushBackendService _pushBackendService;
        private readonly INMUserPreferencesService _userPreferencesService;
        private readonly INMAlertService _alertService;

        public NMPushNotificationService(INMPushBackendService pushBackendService, INMUserPreferencesService userPreferencesService, INMAlertService alertService)
        {
            _pushBackendService = pushBackendService;
            _userPreferencesService = userPreferencesService;
            _alertService = alertService;
        }

        public bool UseCustomPermissionAlert { get; set; }
        public string PermissionAlertTitle { get; set; }
        public string PermissionAlertBody { get; set; }
        public string PermissionAlertGrantPermissionButtonTitle { get; set; }
        public string PermissionAlertDenyPermissionButtonTitle { get; set; }

        public string PushToken => _userPreferencesService.GetString(PushTokenKey);

        public async Task RegisterForPushNotifications(bool forceReregister)
        {
            // A stored denial stops every later registration, forced or not, until
            // ResetPermissionDeniedStatus clears it.
            if (_userPreferencesService.GetBool(PermissionDeniedKey, false))
            {
                return;
            }
            // The user is asked only when there is no token yet, so renewing an existing
            // registration never shows the alert.
            if (UseCustomPermissionAlert && PushToken == null && !await AskForPermission())
            {
                _userPreferencesService.PutBool(PermissionDeniedKey, true);
                return;
            }

            if (forceReregister)
            {
                // Deleting first makes the backend hand out a fresh token instead of the current
                // one.
                await _pushBackendService.DeleteTokenAsync();
            }
            // Whatever the backend returns is stored, null included.
            _userPreferencesService.PutString(PushTokenKey, await _pushBackendService.GetTokenAsync());
        }

        public async Task UnregisterFromPushNotifications()
        {
            await _pushBackendService.DeleteTokenAsync();
            // The token is cleared only after the deletion succeeds; if the deletion throws, the
            // stored token stays.
            _userPreferencesService.PutString(PushTokenKey, null);
        }

        public void ResetPermissionDeniedStatus()
        {
            _userPreferencesService.PutBool(PermissionDeniedKey, false);
        }

        private Task<bool> AskForPermission()
        {
            var answer = new TaskCompletionSource<bool>();
            // The task completes on the first button press, and TrySetResult ignores any later
            // answer. If the alert service shows nothing, as NMAlertDialogAlertService does
            // without a top activity, the task never completes.
            _alertService.ShowConfirmationAlert(PermissionAlertTitle, PermissionAlertBody, PermissionAlertGrantPermissionButtonTitle, PermissionAlertDenyPermissionButtonTitle, () => answer.TrySetResult(false), () => answer.TrySetResult(true));
            return answer.Task;
        }
    }
}
