namespace NordeLin.Core
{
    /// <summary>
    /// The detail screen of one camera.
    /// </summary>
    public class CameraDetailViewModel : RALRAREXViewModel
    {
        public string CameraId { get; private set; }

        public void Init(string cameraId)
        {
            CameraId = cameraId;
        }
    }
}
