namespace NordeLin.Core
{
    /// <summary>
    /// Opens the phone's settings of this app.
    /// </summary>
    public interface IAppSettingsService
    {
    }
}
