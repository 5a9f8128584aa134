using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// The secure zones of the cameras, by camera id.
    /// </summary>
    public interface ISecureZoneDataService
    {
        IDictionary<string, IList<Zone>> CameraSecureZones { get; set; }
        Zone GetSecureZone(Camera camera, string zoneId);
        IList<Zone> GetSecureZonesForCamera(Camera camera);
    }
}
