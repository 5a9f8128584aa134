namespace NordeLin.Core
{
    /// <summary>
    /// Base of the rows of the app settings.
    /// </summary>
    public class SettingsEntryViewItem : IViewItem
    {
    }
}
