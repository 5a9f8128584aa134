using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// The time zones a camera can be set to, by localized title.
    /// </summary>
    public interface ITimeZoneDataService
    {
        IDictionary<string, string> SupportedTimeZones { get; }

        string CurrentDeviceTimeZoneOrSupportedFallbackTimeZone { get; }
    }
}
