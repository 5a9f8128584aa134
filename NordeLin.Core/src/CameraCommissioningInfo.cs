/*
 * Carries the data for commissioning a camera: its id and secret, and the host, port and SSL flag
 * it is reached on.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    /// <summary>
    /// OptIn serializes only members marked JsonProperty, so an unmarked property is left out.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CameraCommissioningInfo
    {
        public CameraCommissioningInfo()
        {
        }

        [JsonProperty(PropertyName = "id")]
        public string CameraId { get; set; }

        [JsonProperty(PropertyName = "secret")]
        public string Secret { get; set; }

        [JsonProperty(PropertyName = "host")]
        public string Host { get; set; }

        [JsonProperty(PropertyName = "port")]
        public int Port { get; set; }

        [JsonProperty(PropertyName = "sslOn")]
        public bool SSL { get; set; }
    }
}
