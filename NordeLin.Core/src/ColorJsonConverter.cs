/*
 * Converts MvxColor to and from JSON hex strings in ARGB order; for example, opaque red is written
 * as "#FFFF0000".
 */
using System;
using System.Globalization;
using MvvmCross.Platform.UI;
using Newtonsoft.Json;

namespace NordeLin.Core
{
    /// <summary>
    /// Writes an MvxColor as "#AARRGGBB" and reads that form or "#RRGGBB" (opaque).
    /// </summary>
    public class ColorJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(MvxColor);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value is MvxColor color)
            {
                writer.WriteValue("#" + color.ARGB.ToString("X8", CultureInfo.InvariantCulture));
            }
            else
            {
                writer.WriteNull();
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var hex = ((string)reader.Value).TrimStart('#');
            var argb = int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            // Six digits carry no alpha, so alpha is forced to FF: "#336699" parses to 0x336699
            // and becomes 0xFF336699. Eight digits such as "FF336699" parse as a two's-complement
            // int, so a high alpha byte does not overflow.
            return hex.Length == 6 ? new MvxColor(argb | unchecked((int)0xFF000000)) : new MvxColor(argb);
        }
    }
}
