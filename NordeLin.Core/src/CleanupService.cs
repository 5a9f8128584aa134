using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// Removes the data the app keeps for the current user.
    /// </summary>
    public class CleanupService : ICleanupService
    {
        private readonly ICameraDataService _cameraDataService;

        public CleanupService(ICameraDataService cameraDataService)
        {
            _cameraDataService = cameraDataService;
        }

        public void ClearCurrentUserData(CleanupMode mode)
        {
            _cameraDataService.Cameras = new List<Camera>();
        }
    }
}
