/*
 * JSON model of one camera's event clip length: its camera id, the current length in seconds and
 * the list of lengths on offer.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class CameraEventClipLengthSetting
    {
        [JsonProperty (PropertyName = "cameraId")]
        public string CameraId { get; set; }

        [JsonProperty(PropertyName = "clipLengthInSec")]
        public int ClipLengthInSec { get; set; }

        [JsonProperty(PropertyName = "availableClipLengthsInSec")]
        public IList<int> AvailableClipLengthsInSec { get; set; }
    }
}
