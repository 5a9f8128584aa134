/*
 * Maps two feature flags from JSON keys to booleans; a key missing from the JSON leaves its flag
 * false.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class Features
    {
        [JsonProperty(PropertyName = "APP_RATING")]
        public bool IsAppRatingEnabled { get; set; }

        [JsonProperty(PropertyName = "IOT_THINGS_INTEGRATION")]
        public bool IsIotThingsIntegrationEnabled { get; set; }
    }
}
