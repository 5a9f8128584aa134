using System.Collections.Generic;

namespace QuasaDex.Notifications.Core.LocalNotifications
{
    /// <summary>
    /// The notifications scheduled for the device to show at a given time.
    /// </summary>
    public interface INMLocalNotificationService
    {
        IList<NMLocalNotification> ScheduledNotifications { get; set; }
    }
}
