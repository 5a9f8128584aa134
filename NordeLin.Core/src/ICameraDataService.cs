using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// The cameras last loaded.
    /// </summary>
    public interface ICameraDataService
    {
        IList<Camera> Cameras { get; set; }
    }
}
