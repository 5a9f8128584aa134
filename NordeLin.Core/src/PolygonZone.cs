/*
 * Describes a named, colored polygon area with a trigger, use case and mask type that is read from
 * and written to JSON. GetLines turns the ordered Points list into the polygon's closed ring of
 * edges, and Clone produces a copy whose vertices can be edited on their own. IsSelected is UI
 * state only and stays out of JSON.
 */
using System.Collections.Generic;
using MvvmCross.Platform.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NordeLin.Core
{
    [JsonObject(MemberSerialization.OptIn)]
    public class PolygonZone
    {
        public PolygonZone()
        {
        }

        [JsonProperty(PropertyName = "id")]
        public string ZoneId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "color")]
        [JsonConverter(typeof(ColorJsonConverter))]
        public MvxColor Color { get; set; }

        [JsonProperty(PropertyName = "points")]
        public IList<PolyPoint> Points { get; set; }

        [JsonProperty(PropertyName = "trigger")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ZoneEventTrigger Trigger { get; set; }

        [JsonProperty(PropertyName = "useCase")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ZoneUseCase UseCase { get; set; }

        [JsonProperty(PropertyName = "maskType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ZoneMaskType MaskType { get; set; }

        [JsonIgnore]
        public bool IsSelected { get; set; }

        public IList<PolyLine> GetLines()
        {
            IList<PolyLine> lines = new List<PolyLine>();
            // j trails i by one and starts at the last index, so for A,B,C the edges are C-A, A-B,
            // B-C, closing the ring; no points give no lines, one point gives a single zero-length
            // line.
            for (int i = 0, j = Points.Count - 1; i < Points.Count; j = i++)
            {
                lines.Add(new PolyLine(Points[j], Points[i]));
            }
            return lines;
        }

        public PolygonZone Clone()
        {
            var polygonZone = new PolygonZone
            {
                Points = new List<PolyPoint>(),
                Color = Color,
                IsSelected = IsSelected,
                ZoneId = ZoneId,
                Name = Name,
                Trigger = Trigger,
                UseCase = UseCase,
                MaskType = MaskType
            };
            // Points are rebuilt one by one so moving the clone's vertices leaves the original
            // zone untouched.
            foreach (var polyPoint in Points)
            {
                polygonZone.Points.Add(new PolyPoint(polyPoint.X, polyPoint.Y));
            }
            return polygonZone;
        }
    }
}
