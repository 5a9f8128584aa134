/*
 * Json.NET shape for a shared camera entry: a video input id plus a shareTime object that is read
 * as a string-keyed dictionary.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class SharedCameraInfo
    {
        public SharedCameraInfo()
        {
        }

        [JsonProperty(PropertyName = "videoInputId")]
        public string VideoInputId { get; set; }

        [JsonProperty(PropertyName = "shareTime")]
        public IDictionary<string, object> ShareTime { get; set; }
    }
}
