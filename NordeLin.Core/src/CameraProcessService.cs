/*
 * Talks to the backend about cameras and keeps the shared camera data service current.
 * LoadCamerasFromBackend replaces the whole camera list. The three switch methods each post a
 * small JSON body to a per-camera URL through PostCameraChange. That method turns the status code
 * into an exception, or parses the returned camera and puts it in place of its old copy. Snapshots
 * are kept as PNG files in the file store, one per camera id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using MvvmCross.Plugins.File;
using Newtonsoft.Json;

namespace NordeLin.Core
{
    /// <summary>
    /// Loads the user's cameras from the backend into the camera data, downloads their snapshots
    /// and switches cameras, notifications and lights; a switched camera replaces its old copy in
    /// the camera data.
    /// </summary>
    public class CameraProcessService : ICameraProcessService
    {
        private readonly IRestService _restService;
        private readonly IBackendUrlProviderService _backendUrlProviderService;
        private readonly ICameraDataService _cameraDataService;
        private readonly IMvxFileStore _fileStore;

        public CameraProcessService(IRestService restService, IBackendUrlProviderService backendUrlProviderService, ICameraDataService cameraDataService, IMvxFileStore fileStore)
        {
            _restService = restService;
            _backendUrlProviderService = backendUrlProviderService;
            _cameraDataService = cameraDataService;
            _fileStore = fileStore;
        }

        public async Task LoadCamerasFromBackend()
        {
            _cameraDataService.Cameras = await _restService.GetParsedResponseAsync<List<Camera>>(_backendUrlProviderService.GetCamerasUrl(), true);
        }

        public async Task<string> GetCachedOrDownloadedCameraSnapshot(Camera camera, bool allowCached)
        {
            // There is one path per camera; for example, camera id 42 gives
            // snapshots/camera-42.png.
            var fileName = $"snapshots/camera-{camera.CameraId}.png";
            // A download happens when the caller refuses the cache or no file exists yet;
            // otherwise the existing file's native path is returned with no network call.
            if (!allowCached || !_fileStore.Exists(fileName))
            {
                await _fileStore.DownloadFileAsync(GetSnapshotStream(_backendUrlProviderService.GetCameraSnapshotUrl(camera.CameraId)), fileName);
            }

            return _fileStore.NativePath(fileName);
        }

        public Task<Camera> SwitchCameraOnOrOff(Camera camera, bool on, int additionalSeconds)
        {
            // additionalSeconds is sent as offForSeconds next to the on/off flag;
            // ChangeNotificationSettings posts the same body shape to the notifications URL.
            return PostCameraChange(_backendUrlProviderService.GetCameraEnabledUrl(camera.CameraId), new { enabled = on, offForSeconds = additionalSeconds });
        }

        public Task<Camera> ChangeNotificationSettings(Camera camera, bool on, int additionalSeconds)
        {
            return PostCameraChange(_backendUrlProviderService.GetCameraNotificationsUrl(camera.CameraId), new { enabled = on, offForSeconds = additionalSeconds });
        }

        public Task<Camera> SwitchLightOnOrOff(Camera camera, bool on)
        {
            // The lighting body carries only frontLightOn and no duration.
            return PostCameraChange(_backendUrlProviderService.GetCameraLightingUrl(camera.CameraId), new { frontLightOn = on });
        }

        private async Task<Stream> GetSnapshotStream(Uri url)
        {
            var response = await _restService.GetResponseAsync(url, true);
            if (!response.IsSuccessStatusCode)
            {
                // A failed request throws before any content is read: 401 as NotLoggedInException,
                // and any other failure as GeneralHttpRequestException.
                throw ExceptionHelper.AppropriateGeneralException(response);
            }

            return await response.Content.ReadAsStreamAsync();
        }

        /// <summary>
        /// The backend answers an unknown camera with 404 and a camera it cannot reach with 409.
        /// </summary>
        private async Task<Camera> PostCameraChange(Uri url, object change)
        {
            var content = new StringContent(JsonConvert.SerializeObject(change), Encoding.UTF8, "application/json");
            // The response is disposed when the block ends, after its body has been read and
            // parsed.
            using (var response = await _restService.PostResponseAsync(url, content, true))
            {
                // The 404 and 409 checks come before the general success check; otherwise both
                // statuses would end up as a general HTTP exception.
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new NonExistingCameraException(response);
                }
                if (response.StatusCode == HttpStatusCode.Conflict)
                {
                    throw new GeneralOfflineCameraException(response);
                }
                if (!response.IsSuccessStatusCode)
                {
                    throw ExceptionHelper.AppropriateGeneralException(response);
                }

                var camera = await _restService.ParseResponseFromResponseDataAsync<Camera>(await response.Content.ReadAsStringAsync());
                var cameras = _cameraDataService.Cameras;
                // A camera that is not in the current list (index -1) is still returned, but it is
                // not added to the list.
                var index = cameras.IndexOf(camera);
                if (index >= 0)
                {
                    cameras[index] = camera;
                }

                return camera;
            }
        }
    }
}
