/*
 * Plain float coordinate pair; opt-in serialization writes only X and Y, under their property
 * names as written.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Point
    {
        public Point()
        {
        }

        public Point(float x, float y)
        {
            X = x;
            Y = y;
        }

        [JsonProperty]
        public float X { get; set; }

        [JsonProperty]
        public float Y { get; set; }
    }
}
