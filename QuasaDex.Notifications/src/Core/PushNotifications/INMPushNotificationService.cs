using System.Threading.Tasks;

namespace QuasaDex.Notifications.Core.PushNotifications
{
    /// <summary>
    /// Registers the device for push notifications and keeps the token it got; no token means not
    /// registered.
    /// </summary>
    public interface INMPushNotificationService
    {
        string PushToken { get; }

        /// <summary>
        /// Forcing drops the current token first, so a new one is handed out.
        /// </summary>
        Task RegisterForPushNotifications(bool forceReregister);

        Task UnregisterFromPushNotifications();
    }
}
