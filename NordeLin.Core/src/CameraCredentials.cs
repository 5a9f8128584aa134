/*
 * Holds what a client needs to reach a camera's media: the user and password, a list of URLs, a
 * buffering time, and the URL schemes for images, video and the base address.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class CameraCredentials
    {
        public CameraCredentials()
        {
        }

        [JsonProperty(PropertyName = "user")]
        public string User { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "urls")]
        public List<string> Urls { get; set; }

        [JsonProperty(PropertyName = "imageUrlScheme")]
        public string ImageUrlScheme { get; set; }

        [JsonProperty(PropertyName = "videoUrlScheme")]
        public string VideoUrlScheme { get; set; }

        /// <summary>
        /// This property is stored under the JSON key httpsUrlScheme, so its C# name and its JSON
        /// name differ.
        /// </summary>
        [JsonProperty(PropertyName = "httpsUrlScheme")]
        public string BaseUrlScheme { get; set; }

        [JsonProperty(PropertyName = "bufferingTime")]
        public int BufferingTime { get; set; }
    }
}
