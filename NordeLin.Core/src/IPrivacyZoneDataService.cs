using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// The privacy zones of the cameras, by camera id.
    /// </summary>
    public interface IPrivacyZoneDataService
    {
        IDictionary<string, IList<Zone>> CameraPrivacyZones { get; set; }
        Zone GetPrivacyZone(Camera camera, string zoneId);
    }
}
