using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Loads cameras and their snapshots from the backend.
    /// </summary>
    public interface ICameraProcessService
    {
        Task LoadCamerasFromBackend();

        /// <summary>
        /// The local file path of the camera's snapshot.
        /// </summary>
        Task<string> GetCachedOrDownloadedCameraSnapshot(Camera camera, bool allowCached);
    }
}
