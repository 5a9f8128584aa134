namespace NordeLin.Core
{
    /// <summary>
    /// The detail screen of one event.
    /// </summary>
    public class EventDetailViewModel : RALRAREXViewModel
    {
        public string CameraId { get; private set; }
        public string EventId { get; private set; }

        public void Init(string cameraId, string eventId)
        {
            CameraId = cameraId;
            EventId = eventId;
        }
    }
}
