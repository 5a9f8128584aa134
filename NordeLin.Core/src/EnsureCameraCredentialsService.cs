using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Runs a request to a camera with the credentials held for it, loading a route's credentials
    /// from the backend when none are held: over the local network first when the camera answers
    /// there, else through the cloud. With no URL for the camera at all it throws
    /// CameraUrlNotAvailableException.
    /// </summary>
    public class EnsureCameraCredentialsService : IEnsureCameraCredentialsService
    {
        private const int LocalConnectTimeoutInMillis = 1000;

        private readonly ICameraTemporaryCredentialsDataService _cameraTemporaryCredentialsDataService;
        private readonly IRestService _restService;
        private readonly IBackendUrlProviderService _backendUrlProviderService;

        public EnsureCameraCredentialsService(ICameraTemporaryCredentialsDataService cameraTemporaryCredentialsDataService, IRestService restService, IBackendUrlProviderService backendUrlProviderService)
        {
            _cameraTemporaryCredentialsDataService = cameraTemporaryCredentialsDataService;
            _restService = restService;
            _backendUrlProviderService = backendUrlProviderService;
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
                var baseUrl = await GetBaseUrlWithCredentials(camera, route);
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

        private async Task<Uri> GetBaseUrlWithCredentials(Camera camera, CameraRoute route)
        {
            var credentials = _cameraTemporaryCredentialsDataService.GetCredentialsForCamera(camera.CameraId, route) ?? await LoadCredentials(camera, route);
            if (credentials?.Urls == null || credentials.Urls.Count == 0)
            {
                return null;
            }
            return new UriBuilder(credentials.Urls[0]) { UserName = Uri.EscapeDataString(credentials.User ?? ""), Password = Uri.EscapeDataString(credentials.Password ?? "") }.Uri;
        }

        /// <summary>
        /// Loads the route's credentials from the backend and keeps them; the backend answers a
        /// route it has none for with 404, which gives null.
        /// </summary>
        private async Task<CameraCredentials> LoadCredentials(Camera camera, CameraRoute route)
        {
            CameraCredentials credentials;
            try
            {
                credentials = await _restService.GetParsedResponseAsync<CameraCredentials>(_backendUrlProviderService.GetCameraCredentialsUrl(camera.CameraId, route.ToCameraCredentialsType()), true);
            }
            catch (GeneralHttpRequestException e) when (e.ResponseStatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
            _cameraTemporaryCredentialsDataService.PutCredentialsForCamera(camera.CameraId, route, credentials);
            return credentials;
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
