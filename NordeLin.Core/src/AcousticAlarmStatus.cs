/*
 * Carries one camera alarm status, serialized under "status" as the enum member's name rather than
 * its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NordeLin.Core
{
    public class AcousticAlarmStatus
    {
        [JsonProperty(PropertyName = "status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public CameraAlarmStatus Status
        {
            get;
            set;
        }
    }
}
