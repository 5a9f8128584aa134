namespace NordeLin.Core
{
    /// <summary>
    /// Refreshes the home-screen widgets: both, or one row of each.
    /// </summary>
    public interface IWidgetService
    {
        void RefreshWidgets();
        void RefreshCamera(string cameraId, bool forceRefreshImage);
        void RefreshEvent(string eventId, bool forceRefreshImage);
    }
}
