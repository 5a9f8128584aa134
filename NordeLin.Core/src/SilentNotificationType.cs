namespace NordeLin.Core
{
    /// <summary>
    /// What a silent push notification tells the app to refresh.
    /// </summary>
    public enum SilentNotificationType
    {
        None,
        NotificationChange,
        PrivacyMode,
        Illumination,
        IntrusionAlarm
    }
}
