using System;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Runs a request to a camera over the best route its credentials offer.
    /// </summary>
    public interface IEnsureCameraCredentialsService
    {
        Task EnsureLoadingViaBestRoute(Camera camera, CameraUrlType urlType, Func<Uri, CameraRoute, Task<bool>> request, bool tryNextRouteOnFailure);
        Task EnsureLoadingViaBestRoute(Camera camera, CameraUrlType urlType, Func<Uri, CameraRoute, Task> request);
    }
}
