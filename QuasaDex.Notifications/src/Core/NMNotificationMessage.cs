using System.Collections.Generic;
using MvvmCross.Plugins.Messenger;

namespace QuasaDex.Notifications.Core
{
    /// <summary>
    /// Where a notification came from.
    /// </summary>
    public enum NMNotificationType
    {
        LocalNotification,
        PushNotification
    }

    /// <summary>
    /// Tells the app about a notification it received instead of, or besides, showing it. A silent
    /// notification has nothing to show.
    /// </summary>
    public class NMNotificationMessage : MvxMessage
    {
        public NMNotificationMessage(object sender, string title, bool receivedInForeground, NMNotificationType type, string action, IDictionary<string, string> userInfo, bool isSilent)
            : base(sender)
        {
            Title = title;
            ReceivedInForeground = receivedInForeground;
            Type = type;
            Action = action;
            UserInfo = userInfo;
            IsSilent = isSilent;
        }

        public string Title { get; }
        public bool ReceivedInForeground { get; }
        public NMNotificationType Type { get; }
        public string Action { get; }
        public IDictionary<string, string> UserInfo { get; }
        public bool IsSilent { get; }
    }
}
