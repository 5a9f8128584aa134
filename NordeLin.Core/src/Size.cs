/*
 * Float width and height pair that Json.NET can read and write.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    /// <summary>
    /// OptIn mode ignores any member without [JsonProperty]; both properties keep their C# names in
    /// JSON because neither overrides the name.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class Size
    {
        public Size()
        {
        }

        public Size(float width, float height)
        {
            this.Width = width;
            this.Height = height;
        }

        [JsonProperty]
        public float Width { get; set; }

        [JsonProperty]
        public float Height { get; set; }
    }
}
