/*
 * Serves the camera-list widget. It reads cameras either from the in-memory camera data service or
 * by loading them from the backend, and it forwards camera, notification and light switches to the
 * camera process service. Each backend call goes through the base class's
 * EnsureCancellationNotRequested under a key. The list uses one fixed key, and each switch kind
 * has its own key per camera id. CancelAllRequests cancels them all at once.
 */
using NordeLin.Core;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// The camera-list widget's data: the cameras from the backend or as last loaded, and the
    /// switches; a newer request of the same kind for the same camera supersedes an older one.
    /// </summary>
    public class WidgetCameraListProcessService : AbstractWidgetProcessService, IWidgetCameraListProcessService
    {
        private const string GetCamerasRequestKey = "GetCamerasRequestKey";

        public WidgetCameraListProcessService(IExceptionReportingService exceptionReportingService,
            ICameraProcessService cameraProcessService,
            ICameraDataService cameraDataService) : base(exceptionReportingService, cameraProcessService, cameraDataService)
        {
        }

        public bool IsDataCached
        {
            get
            {
                var cameras = _cameraDataService.Cameras;
                // A null list and an empty list both count as not cached.
                return cameras != null && cameras.Count > 0;
            }
        }

        public async Task<IList<Camera>> GetCameras(bool fromMemoryCache)
        {
            if (!fromMemoryCache)
            {
                // The lambda takes no argument, so the list handed back is read from
                // _cameraDataService.Cameras and not taken from the backend call's result.
                return await EnsureCancellationNotRequested(GetCamerasRequestKey, _cameraProcessService.LoadCamerasFromBackend(), () => _cameraDataService.Cameras);
            }

            // This may be null or empty; IsDataCached tells which beforehand.
            return _cameraDataService.Cameras;
        }

        public void CancelAllRequests()
        {
            CancelAllTokenSources();
        }

        public Task<Camera> SwitchCameraOnOrOff(Camera camera, bool on, int additionalSeconds)
        {
            // The key joins the kind and the camera id; for camera 5 it is "SwitchCameraOnOrOff5".
            // A request for camera 5 and one for camera 6 get different keys, and so do a camera
            // switch and a light switch for the same camera.
            return EnsureCancellationNotRequested("SwitchCameraOnOrOff" + camera.CameraId, _cameraProcessService.SwitchCameraOnOrOff(camera, on, additionalSeconds), (Camera result) => result);
        }

        public Task<Camera> ChangeNotificationSettings(Camera camera, bool on, int additionalSeconds)
        {
            return EnsureCancellationNotRequested("ChangeNotificationSettings" + camera.CameraId, _cameraProcessService.ChangeNotificationSettings(camera, on, additionalSeconds), (Camera result) => result);
        }

        public Task<Camera> SwitchLightOnOrOff(Camera camera, bool on)
        {
            return EnsureCancellationNotRequested("SwitchLightOnOrOff" + camera.CameraId, _cameraProcessService.SwitchLightOnOrOff(camera, on), (Camera result) => result);
        }
    }
}
