/*
 * Firmware model that adds a JSON "updating" flag for cameras to BaseFirmware.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class CameraFirmware : BaseFirmware
    {
        [JsonProperty (PropertyName = "updating")]
        public bool IsUpdating { get; set; }
    }
}
