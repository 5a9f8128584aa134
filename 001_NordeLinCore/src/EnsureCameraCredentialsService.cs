using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Runs a request to a camera with the credentials held for it: over the local network first
    /// when the camera answers there, else through the cloud. With no URL for the camera at all
    /// it throws CameraUrlNotAvailableException.
    /// </summary>
    public class EnsureCameraCredentialsService : IEnsureCameraCredentialsService
    {
        private const int LocalConnectTimeoutInMillis = 1000;

        private readonly ICameraTemporaryCredentialsDataService _cameraTemporaryCredentialsDataService;

        public EnsureCameraCredentialsService(ICameraTemporaryCredentialsDataService cameraTemporaryCredentialsDataService)
        {
            _cameraTemporaryCredentialsDataService = cameraTemporaryCredentialsDataService;
        }

        public Task EnsureLoadingViaBestRoute(Camera camera, CameraUrlType urlType, Func<Uri, CameraRoute, Task> request)
        {
            return EnsureLoadingViaBestRoute(camera, urlType, async (baseUrl, route) =>
            {
                await request(baseUrl, route);
                return true;
            }, false);
        }

        /// <summary>
        /// A request that answers false is tried on the next route when tryNextRouteOnFailure is set.
        /// </summary>
        public async Task EnsureLoadingViaBestRoute(Camera camera, CameraUrlType urlType, Func<Uri, CameraRoute, Task<bool>> request, bool tryNextRouteOnFailure)
        {
            var foundUrl = false;
            foreach (var route in new[] { CameraRoute.Local, CameraRoute.Cloud })
            {
                var baseUrl = GetBaseUrlWithCredentials(camera, route);
                if (baseUrl == null || (route == CameraRoute.Local && !await AnswersOnLocalNetwork(baseUrl)))
                {
                    continue;
                }
                foundUrl = true;
                if (await request(baseUrl, route) || !tryNextRouteOnFailure)
                {
                    return;
                }
            }
            if (!foundUrl)
            {
                throw new CameraUrlNotAvailableException();
            }
        }

        private Uri GetBaseUrlWithCredentials(Camera camera, CameraRoute route)
        {
            var credentials = _cameraTemporaryCredentialsDataService.GetCredentialsForCamera(camera.CameraId, route);
            if (credentials?.Urls == null || credentials.Urls.Count == 0)
            {
                return null;
            }
            return new UriBuilder(credentials.Urls[0]) { UserName = Uri.EscapeDataString(credentials.User ?? ""), Password = Uri.EscapeDataString(credentials.Password ?? "") }.Uri;
        }

        private static async Task<bool> AnswersOnLocalNetwork(Uri baseUrl)
        {
            using (var tcpClient = new TcpClient())
            {
                var connect = tcpClient.ConnectAsync(baseUrl.Host, baseUrl.Port);
                try
                {
                    return await Task.WhenAny(connect, Task.Delay(LocalConnectTimeoutInMillis)) == connect && tcpClient.Connected;
                }
                finally
                {
                    _ = connect.ContinueWith(t => t.Exception);
                }
            }
        }
    }
}
