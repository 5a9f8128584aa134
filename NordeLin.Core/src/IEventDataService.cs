using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// The events last loaded.
    /// </summary>
    public interface IEventDataService
    {
        IList<Event> Events { get; set; }
        IList<Event> GetEvents(string cameraId);
        int GetUnseenEventsTotal(string cameraId);
    }
}
