namespace NordeLin.Core
{
    /// <summary>
    /// The app settings screen.
    /// </summary>
    public class SettingsViewModel : RALRAREXViewModel
    {
        public enum SettingsType
        {
        }
    }
}
