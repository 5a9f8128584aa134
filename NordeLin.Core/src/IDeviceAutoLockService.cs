namespace NordeLin.Core
{
    /// <summary>
    /// Keeps the screen on while the app needs it.
    /// </summary>
    public interface IDeviceAutoLockService
    {
    }
}
