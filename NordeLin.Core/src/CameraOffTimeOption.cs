namespace NordeLin.Core
{
    /// <summary>
    /// How long a camera stays switched off.
    /// </summary>
    public enum CameraOffTimeOption
    {
        OneHour,
        OffForNextThreeHours,
        OffUntilTonight,
        OffUntilTomorrowMorning,
        Always
    }

    /// <summary>
    /// How long a camera's notifications stay off.
    /// </summary>
    public enum NotificationOffTimeOption
    {
        OneHour,
        OffForNextThreeHours,
        OffUntilTonight,
        OffUntilTomorrowMorning,
        Always
    }
}
