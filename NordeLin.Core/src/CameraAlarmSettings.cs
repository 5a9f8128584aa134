/*
 * Holds a camera's alarm and pre-alarm configuration, with each property mapped to a JSON key by
 * Newtonsoft.Json. The delay values are plain integers, and the JSON key names mark them as
 * seconds.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NordeLin.Core
{
    public class CameraAlarmSettings
    {
        /// <summary>
        /// StringEnumConverter writes the enum as its member name instead of its number.
        /// </summary>
        [JsonProperty(PropertyName = "alarmMode")]
        [JsonConverter(typeof(StringEnumConverter))]
        public CameraAlarmStatus AlarmMode { get; set; }

        [JsonProperty(PropertyName = "alarmDelayInSeconds")]
        public int AlarmDelay { get; set; }

        [JsonProperty(PropertyName = "alarmActivationDelaySeconds")]
        public int AlarmActivationDelay { get; set; }

        [JsonProperty(PropertyName = "preAlarmMode")]
        [JsonConverter(typeof(StringEnumConverter))]
        public CameraAlarmStatus PreAlarmMode { get; set; }

        [JsonProperty(PropertyName = "preAlarmDelayInSeconds")]
        public int PreAlarmDelay { get; set; }
    }
}
