using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// Keeps the cameras last loaded in memory.
    /// </summary>
    public class CameraDataService : ICameraDataService
    {
        public IList<Camera> Cameras { get; set; } = new List<Camera>();
    }
}
