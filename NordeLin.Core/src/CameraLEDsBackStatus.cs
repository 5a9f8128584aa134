/*
 * Holds a camera's back LED state, which StringEnumConverter writes and reads as the enum's name
 * rather than a number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace NordeLin.Core
{
    public class CameraLEDsBackStatus
    {
        [JsonProperty(PropertyName = "state")]
        [JsonConverter(typeof(StringEnumConverter))]
        public CameraLEDsStatus Status { get; set; }
    }
}
