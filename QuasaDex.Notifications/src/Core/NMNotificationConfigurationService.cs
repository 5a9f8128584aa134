namespace QuasaDex.Notifications.Core
{
    /// <summary>
    /// How notifications are shown; the platforms add their own options.
    /// </summary>
    public interface INMNotificationConfigurationService
    {
    }

    public class NMNotificationConfigurationService : INMNotificationConfigurationService
    {
    }
}
