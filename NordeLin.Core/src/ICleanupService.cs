namespace NordeLin.Core
{
    /// <summary>
    /// Removes the data the app keeps for the current user.
    /// </summary>
    public interface ICleanupService
    {
        void ClearCurrentUserData(CleanupMode mode);
    }

    public enum CleanupMode
    {
        All
    }
}
