/*
 * Maps an audio event configuration object from JSON: a configuration string, an enabled flag, and
 * integer sensitivity and threshold values.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class AudioEventGenerationConfiguration
    {
        public AudioEventGenerationConfiguration()
        {
        }

        [JsonProperty(PropertyName = "audioAlarmConfiguration")]
        public string AudioAlarmConfiguration
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "enabled")]
        public bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// No range is enforced here; whatever integer the JSON holds is stored as is.
        /// </summary>
        [JsonProperty(PropertyName = "sensitivity")]
        public int Sensitivity
        {
            get;
            set;
        }


        [JsonProperty(PropertyName = "threshold")]
        public int Threshold
        {
            get;
            set;
        }
    }
}
