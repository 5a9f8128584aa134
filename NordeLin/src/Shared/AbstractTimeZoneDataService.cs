/*
 * Offers a fixed set of time zones as a map from localized display title to zone id, and resolves
 * the device's zone against that map. The constructor builds the map through
 * RefreshSupportedTimeZones, which can be called again to rebuild the titles from the current
 * resources. Subclasses supply only CurrentDeviceTimeZone.
 * CurrentDeviceTimeZoneOrSupportedFallbackTimeZone returns that zone when it is one of the map's
 * ids, and Europe/Berlin otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NordeLin.Core;

using QuasaDex.Resources.Core;

namespace NordeLin.Shared
{
    /// <summary>
    /// <para>Represents the base class for all platform-specific timezone services</para>
    /// Each platform needs to provide a concrete implementation that it does by inheriting this class.
    /// </summary>
    public abstract class AbstractTimeZoneDataService : ITimeZoneDataService
    {
        /// <summary>
        /// Serves as the fallback and is also the id listed under the Berlin title, so the fallback
        /// is always a supported zone.
        /// </summary>
        private const string DefaultTimeZone = "Europe/Berlin";

        public abstract string CurrentDeviceTimeZone { get; }

        /// <summary>
        /// Builds the map before any member is used, so IsTimeZoneSupported never sees a null
        /// SupportedTimeZones.
        /// </summary>
        public AbstractTimeZoneDataService() : base()
        {
            RefreshSupportedTimeZones();
        }

        public IDictionary<string, string> SupportedTimeZones { get; private set; }

        public string CurrentDeviceTimeZoneOrSupportedFallbackTimeZone
        {
            get
            {
                string currentDeviceTimeZone = CurrentDeviceTimeZone;
                // Example: a device zone of Europe/Paris is not among the ids, so Europe/Berlin is
                // returned, while Europe/Oslo is returned unchanged. A null device zone matches no
                // id and also falls back.
                if (IsTimeZoneSupported(currentDeviceTimeZone))
                {
                    return currentDeviceTimeZone;
                }
                return DefaultTimeZone;
            }
        }

        public void RefreshSupportedTimeZones()
        {
            // The keys are resource lookups, so two titles that resolve to the same text would
            // make this initializer throw on the duplicate key.
            var allTimeZones = new Dictionary<string, string>
            {
                { NMResources.GetString("time_zone_title_europe_berlin"), DefaultTimeZone },
                { NMResources.GetString("time_zone_title_europe_london"), "Europe/London" },
                { NMResources.GetString("time_zone_title_europe_rome"), "Europe/Rome" },
                { NMResources.GetString("time_zone_title_europe_madrid"), "Europe/Madrid" },
                { NMResources.GetString("time_zone_title_atlantic_canary"), "Atlantic/Canary" },
                { NMResources.GetString("time_zone_title_europe_lisbon"), "Europe/Lisbon" },
                { NMResources.GetString("time_zone_title_atlantic_azores"), "Atlantic/Azores" },
                { NMResources.GetString("time_zone_title_atlantic_madeira"), "Atlantic/Madeira" },
                { NMResources.GetString("time_zone_title_europe_amsterdam"), "Europe/Amsterdam" },
                { NMResources.GetString("time_zone_title_europe_brussels"), "Europe/Brussels" },
                { NMResources.GetString("time_zone_title_europe_luxembourg"), "Europe/Luxembourg" },
                { NMResources.GetString("time_zone_title_europe_helsinki"), "Europe/Helsinki" },
                { NMResources.GetString("time_zone_title_europe_stockholm"), "Europe/Stockholm" },
                { NMResources.GetString("time_zone_title_europe_copenhagen"), "Europe/Copenhagen" },
                { NMResources.GetString("time_zone_title_europe_oslo"), "Europe/Oslo" },
                { NMResources.GetString("time_zone_title_europe_zurich"), "Europe/Zurich" }
            };
            // Clearing empties the old instance for any caller still holding a reference to it,
            // before the property is pointed at the new map.
            if (SupportedTimeZones != null)
            {
                SupportedTimeZones.Clear();
            }
            // Entries are inserted in ascending title order, using the default culture-sensitive
            // string comparison.
            SupportedTimeZones = allTimeZones.OrderBy(x => x.Key).ToDictionary(x => x.Key, x => x.Value);
        }

        #region Private Utilities

        private bool IsTimeZoneSupported(string timeZone)
        {
            // Matches the zone ids, not the titles, exactly and case-sensitively.
            return SupportedTimeZones.Values.Contains(timeZone);
        }

        #endregion
    }
}
