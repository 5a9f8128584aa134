using System.Threading.Tasks;

namespace QuasaDex.Notifications.Core.PushNotifications
{
    /// <summary>
    /// The push provider's side: hands out and withdraws this device's push token.
    /// </summary>
    public interface INMPushBackendService
    {
        Task<string> GetTokenAsync();

        Task DeleteTokenAsync();
    }
}
