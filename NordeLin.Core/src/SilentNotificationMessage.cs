/*
 * Maps a raw silent notification type string to a coarse SilentNotificationType category and keeps
 * the camera id it concerns. On/off and state variants fold into one category, so receivers learn
 * which area changed but not the new state.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class SilentNotificationMessage : MvxMessage
    {
        public SilentNotificationType SilentNotificationType { get; set; }
        public string CameraId { get; set; }

        /// <summary>
        /// String == is ordinal and case-sensitive; a null or unrecognized type falls through to
        /// None.
        /// </summary>
        public SilentNotificationMessage(object sender, string type, string cameraId) : base(sender)
        {
            if (type == NotificationConstants.SilentNotificationTypeNotificationChange)
            {
                SilentNotificationType = SilentNotificationType.NotificationChange;
            }
            else if (type == NotificationConstants.SilentNotificationTypePrivacyModeOn ||
                     type == NotificationConstants.SilentNotificationTypePrivacyModeOff)
            {
                SilentNotificationType = SilentNotificationType.PrivacyMode;
            }
            else if (type == NotificationConstants.SilentNotificationTypeLightOn ||
                     type == NotificationConstants.SilentNotificationTypeLightOff)
            {
                SilentNotificationType = SilentNotificationType.Illumination;
            }
            else if (type == NotificationConstants.SilentNotificationTypeIntrusionMute || type == NotificationConstants.SilentNotificationTypeIntrusionManual_Alarm ||
                     type == NotificationConstants.SilentNotificationTypeIntrusion_Unarmed || type == NotificationConstants.SilentNotificationTypeIntrusion_Armed ||
                     type == NotificationConstants.SilentNotificationTypeIntrusion_Arming || type == NotificationConstants.SilentNotificationTypeIntrusion_Prealarm || type == NotificationConstants.SilentNotificationTypeIntrusion_alarm)
            {
                // Seven intrusion states, from unarmed through alarm, all collapse into this one
                // category.
                SilentNotificationType = SilentNotificationType.IntrusionAlarm;
            }
            else
            {
                SilentNotificationType = SilentNotificationType.None;
            }
            // Stored as given, even when the type maps to None.
            CameraId = cameraId;
        }
    }
}
