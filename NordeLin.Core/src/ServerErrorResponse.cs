/*
 * Json.NET shape for an error body whose lowercase title and message fields map onto these
 * properties.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class ServerErrorResponse
    {
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
