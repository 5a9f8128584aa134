/*
 * Json.NET shape for Wi-Fi details: an integer signal strength plus SSID, IP and MAC address
 * strings under camel-case JSON names.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class WifiInfo
    {
        public WifiInfo()
        {
        }

        [JsonProperty(PropertyName = "signalStrength")]
        public int SignalStrength { get; set; }

        [JsonProperty(PropertyName = "ssid")]
        public string Ssid { get; set; }

        [JsonProperty(PropertyName = "ipAddress")]
        public string IpAddress { get; set; }

        [JsonProperty(PropertyName = "macAddress")]
        public string MacAddress { get; set; }
    }
}
