/*
 * Holds the loaded events in memory and answers per-camera queries by filtering that list on
 * CameraId.
 */
using System.Collections.Generic;
using System.Linq;

namespace NordeLin.Core
{
    /// <summary>
    /// Keeps the events last loaded in memory.
    /// </summary>
    public class EventDataService : IEventDataService
    {
        public IList<Event> Events { get; set; } = new List<Event>();

        public IList<Event> GetEvents(string cameraId)
        {
            // ToList gives a fresh list on each call; an unknown camera id gives an empty one.
            return Events.Where(e => e.CameraId == cameraId).ToList();
        }

        public int GetUnseenEventsTotal(string cameraId)
        {
            return Events.Count(e => e.CameraId == cameraId && !e.IsSeen);
        }
    }
}
