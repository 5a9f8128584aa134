/*
 * Holds the string type values that a silent push notification can carry. They cover notification
 * changes, privacy mode, the light and the states of the intrusion alarm.
 */
namespace NordeLin.Core
{
    /// <summary>
    /// The type values a silent push notification carries.
    /// </summary>
    public static class NotificationConstants
    {
        /// <summary>
        /// These are compile-time constants, so their text is copied into each assembly that uses
        /// them. Changing a value needs a rebuild of every such assembly.
        /// </summary>
        public const string SilentNotificationTypeNotificationChange = "NOTIFICATION_CHANGE";
        /// <summary>
        /// Privacy mode and the light each come as an on/off pair of values, while the intrusion
        /// values name single alarm states.
        /// </summary>
        public const string SilentNotificationTypePrivacyModeOn = "PRIVACY_MODE_ON";
        public const string SilentNotificationTypePrivacyModeOff = "PRIVACY_MODE_OFF";
        public const string SilentNotificationTypeLightOn = "LIGHT_ON";
        public const string SilentNotificationTypeLightOff = "LIGHT_OFF";
        public const string SilentNotificationTypeIntrusionMute = "INTRUSION_MUTE";
        public const string SilentNotificationTypeIntrusionManual_Alarm = "INTRUSION_MANUAL_ALARM";
        public const string SilentNotificationTypeIntrusion_Unarmed = "INTRUSION_UNARMED";
        public const string SilentNotificationTypeIntrusion_Armed = "INTRUSION_ARMED";
        public const string SilentNotificationTypeIntrusion_Arming = "INTRUSION_ARMING";
        public const string SilentNotificationTypeIntrusion_Prealarm = "INTRUSION_PREALARM";
        public const string SilentNotificationTypeIntrusion_alarm = "INTRUSION_ALARM";
    }
}
