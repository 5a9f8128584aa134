namespace NordeLin.Core
{
    /// <summary>
    /// Whether the phone's location service is on, and its settings.
    /// </summary>
    public interface ILocationService
    {
    }
}
