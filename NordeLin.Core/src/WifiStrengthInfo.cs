/*
 * Json.NET shape that holds only the signalStrength and ssid fields, which WifiInfo also has.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class WifiStrengthInfo
    {
        public WifiStrengthInfo()
        {
        }

        [JsonProperty(PropertyName = "signalStrength")]
        public int SignalStrength { get; set; }

        [JsonProperty(PropertyName = "ssid")]
        public string Ssid { get; set; }
    }
}
