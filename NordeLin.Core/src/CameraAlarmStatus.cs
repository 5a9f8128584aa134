namespace NordeLin.Core
{
    /// <summary>
    /// The enums of a camera's alarm settings and status.
    /// </summary>
    public enum CameraAlarmStatus
    {
    }

    public enum CameraAlarmType
    {
    }

    public enum CameraAlarmIntrusionSystem
    {
        ArmAway,
        ArmStay
    }
}
