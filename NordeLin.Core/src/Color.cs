/*
 * Serializable color stored only as a packed ARGB int; BaseColor builds a new MvvmCross MvxColor
 * from that int on each read and is not serialized.
 */
using MvvmCross.Platform.UI;
using Newtonsoft.Json;

namespace NordeLin.Core
{
    [JsonObject]
    public class Color
    {
        public Color ()
        {
        }

        public Color (MvxColor color)
        {
            ARGB = color.ARGB;
        }

        [JsonIgnore]
        public MvxColor BaseColor {
            get {
                return new MvxColor (ARGB);
            }
        }

        [JsonProperty]
        public int ARGB { get; set; }
    }
}
