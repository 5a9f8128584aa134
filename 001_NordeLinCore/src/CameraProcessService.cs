using System.Collections.Generic;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Loads the user's cameras from the backend into the camera data.
    /// </summary>
    public class CameraProcessService : ICameraProcessService
    {
        private readonly IRestService _restService;
        private readonly IBackendUrlProviderService _backendUrlProviderService;
        private readonly ICameraDataService _cameraDataService;

        public CameraProcessService(IRestService restService, IBackendUrlProviderService backendUrlProviderService, ICameraDataService cameraDataService)
        {
            _restService = restService;
            _backendUrlProviderService = backendUrlProviderService;
            _cameraDataService = cameraDataService;
        }

        public async Task LoadCamerasFromBackend()
        {
            _cameraDataService.Cameras = await _restService.GetParsedResponseAsync<List<Camera>>(_backendUrlProviderService.GetCamerasUrl(), true);
        }
    }
}
