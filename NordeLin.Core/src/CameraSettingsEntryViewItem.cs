namespace NordeLin.Core
{
    /// <summary>
    /// Base of the rows of the camera settings; the row's type selects its template.
    /// </summary>
    public class CameraSettingsEntryViewItem : IViewItem
    {
    }
}
