using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuasaDex.Notifications.Core.LocalNotifications
{
    /// <summary>
    /// Schedules, lists and cancels the notifications the device shows at a given time.
    /// </summary>
    public interface INMLocalNotificationService
    {
        bool LocalNotificationsEnabled { get; }

        IList<NMLocalNotification> ScheduledNotifications { get; set; }

        Task<bool> RegisterForLocalNotifications();

        Guid ScheduleLocalNotification(DateTime dateTime, string title, IDictionary<string, string> userInfo = null);

        Guid ScheduleActionableLocalNotification(DateTime dateTime, string title, string categoryIdentifier, IDictionary<string, string> userInfo = null);

        Guid ScheduleLocalNotification(NMLocalNotification localNotification);

        void CancelScheduledLocalNotification(Guid guid);

        void CancelScheduledLocalNotifications(IList<Guid> guids);

        void CancelScheduledLocalNotification(string key, string value = null);

        void CancelAllScheduledLocalNotifications();

        bool ExistsNotificationWithUserInfo(string key, string value = null);

        void RemoveNotificationsFromNotificationCenter();
    }
}
