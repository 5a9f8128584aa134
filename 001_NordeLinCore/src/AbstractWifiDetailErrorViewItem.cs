namespace NordeLin.Core
{
    /// <summary>
    /// Base of the rows of a Wi-Fi error screen.
    /// </summary>
    public abstract class AbstractWifiDetailErrorViewItem : IViewItem
    {
    }
}
