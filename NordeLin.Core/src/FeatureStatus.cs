/*
 * JSON model of light and sound on flags; OptIn means only the two JsonProperty members are
 * serialized.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    [JsonObject(MemberSerialization.OptIn)]
    public class FeatureStatus
    {
        public FeatureStatus()
        {
        }

        [JsonProperty(PropertyName = "light")]
        public bool IsLightOn { get; set; }

        [JsonProperty(PropertyName = "sound")]
        public bool IsSoundOn { get; set; }
    }
}
