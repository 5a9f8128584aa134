/*
 * Reads settings.json from the app's assets once, at construction, and copies its values onto the
 * matching public properties of this instance, which then serve as the app's configuration.
 */
using System.Collections.Generic;
using System.IO;
using Android.App;
using Newtonsoft.Json;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// The settings shipped with the app in its assets' settings.json.
    /// </summary>
    public class ConfigurationService : IConfigurationService
    {
        private const string SettingsFileName = "settings.json";

        public ConfigurationService()
        {
            using (var reader = new StreamReader(Application.Context.Assets.Open(SettingsFileName)))
            {
                // PopulateObject sets only the properties that appear in the JSON; any left out
                // keep their defaults (null, false or 0). If the asset is missing, Assets.Open
                // throws, so construction fails.
                JsonConvert.PopulateObject(reader.ReadToEnd(), this);
            }
        }

        public string BackendUrl { get; set; }
        public bool EnableDebugLogging { get; set; }
        public IList<string> EnabledLogTags { get; set; }
        public bool UseDebugLogDuringCommissioning { get; set; }
        public bool UseResponseChallengeForComissioning { get; set; }
        public string AllowedSSLCipherSuites { get; set; }
        public IList<string> TrustedRootCACertificates { get; set; }
        public string DiscoveryAddress { get; set; }
        public int DiscoveryPort { get; set; }
        public int CameraHttpsPort { get; set; }
    }
}
