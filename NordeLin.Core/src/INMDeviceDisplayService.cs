namespace NordeLin.Core
{
    /// <summary>
    /// The screen's brightness while the app is shown.
    /// </summary>
    public interface INMDeviceDisplayService
    {
    }
}
