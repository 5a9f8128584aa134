namespace NordeLin.Core
{
    /// <summary>
    /// Brings the app to the front, optionally at a deep link.
    /// </summary>
    public interface INMAppLaunchService
    {
    }
}
