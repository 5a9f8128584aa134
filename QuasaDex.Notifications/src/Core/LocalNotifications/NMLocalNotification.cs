using System;
using System.Collections.Generic;

namespace QuasaDex.Notifications.Core.LocalNotifications
{
    /// <summary>
    /// A notification scheduled on the device. Each new one gets its own Guid; Id is the caller's
    /// own key, which replacing the whole schedule matches by.
    /// </summary>
    public class NMLocalNotification
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public string Id { get; set; }
        public DateTime DateTime { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string CategoryIdentifier { get; set; }
        public IDictionary<string, string> UserInfo { get; set; }
    }
}
