using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Loads events and their snapshots from the backend.
    /// </summary>
    public interface IEventProcessService
    {
        Task LoadEventsFromBackend();

        /// <summary>
        /// The local file path of the event's snapshot.
        /// </summary>
        Task<string> GetCachedOrDownloadedEventSnapshot(string eventId, bool allowCached);
    }
}
