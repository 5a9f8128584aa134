namespace QuasaDex.Notifications.Core
{
    /// <summary>
    /// The header of a section in a list of notifications.
    /// </summary>
    public class NotificationHeaderViewItem
    {
    }
}
