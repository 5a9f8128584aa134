using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Loads cameras and their snapshots from the backend and switches them.
    /// </summary>
    public interface ICameraProcessService
    {
        Task LoadCamerasFromBackend();

        /// <summary>
        /// The local file path of the camera's snapshot.
        /// </summary>
        Task<string> GetCachedOrDownloadedCameraSnapshot(Camera camera, bool allowCached);

        /// <summary>
        /// Switching off lasts additionalSeconds (-1: until switched on); the camera as the backend
        /// now has it.
        /// </summary>
        Task<Camera> SwitchCameraOnOrOff(Camera camera, bool on, int additionalSeconds);

        Task<Camera> ChangeNotificationSettings(Camera camera, bool on, int additionalSeconds);

        Task<Camera> SwitchLightOnOrOff(Camera camera, bool on);
    }
}
