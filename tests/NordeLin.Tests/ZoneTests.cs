/*
 * Checks that privacy and secure zones are stored separately per camera and that a rectangle zone
 * scales from fractions to pixels. It also checks that a polygon zone round-trips JSON with its
 * ARGB colour and leaves out its selection flag. Finally, a polygon's edges must close the ring,
 * and its clone must own separate point objects.
 */
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using MvvmCross.Platform.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class ZoneTests
    {
        [Fact]
        public void ZonesAreKeptPerCameraAndKindAndScaleToAnImage()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var privacyZones = Mvx.Resolve<IPrivacyZoneDataService>();
                var secureZones = Mvx.Resolve<ISecureZoneDataService>();
                var camera = new Camera { CameraId = "cam-1" };
                var gate = new Zone { ZoneId = "gate", ZonePosition = new Point(0.25f, 0.5f), ZoneSize = new Size(0.5f, 0.25f), color = new Color(new MvxColor(255, 0, 0)) };
                // Only the privacy store gets cam-1's list, so the secure store must return null
                // both for one zone and for the whole camera.
                privacyZones.CameraPrivacyZones[camera.CameraId] = new List<Zone> { gate };

                Assert.Same(gate, privacyZones.GetPrivacyZone(camera, "gate"));
                Assert.Null(privacyZones.GetPrivacyZone(camera, "door"));
                Assert.Null(secureZones.GetSecureZone(camera, "gate"));
                Assert.Null(secureZones.GetSecureZonesForCamera(camera));

                var onImage = privacyZones.GetPrivacyZone(camera, "gate").TranslateToNewImageSize(new Size(800, 600));
                // Fractions are multiplied by the image size: 0.25×800=200, 0.5×600=300,
                // 0.5×800=400, 0.25×600=150.
                Assert.Equal((200f, 300f, 400f, 150f), (onImage.ZonePosition.X, onImage.ZonePosition.Y, onImage.ZoneSize.Width, onImage.ZoneSize.Height));
                Assert.Equal(("gate", gate.color), (onImage.ZoneId, onImage.color));
            }
        }

        [Theory]
        [InlineData("#80FF0000", unchecked((int)0x80FF0000), "#80FF0000")]
        public void APolygonZoneReadsAndWritesItsJsonWithItsColor(string colorText, int argb, string writtenColor)
        {
            var json = "{\"id\":\"z1\",\"name\":\"Gate\",\"color\":\"" + colorText + "\",\"points\":[{\"x\":0.1,\"y\":0.2},{\"x\":0.5,\"y\":0.2},{\"x\":0.3,\"y\":0.6}]}";

            var zone = JsonConvert.DeserializeObject<PolygonZone>(json);

            // 0x80FF0000 does not fit a positive int, hence the unchecked cast. The colour is
            // written back in the same #AARRGGBB text.
            Assert.Equal(("z1", "Gate", argb), (zone.ZoneId, zone.Name, zone.Color.ARGB));
            Assert.Equal(new[] { (0.1f, 0.2f), (0.5f, 0.2f), (0.3f, 0.6f) }, zone.Points.Select(p => (p.X, p.Y)));
            var written = JObject.Parse(JsonConvert.SerializeObject(zone));
            Assert.Equal(writtenColor, (string)written["color"]);
            Assert.Equal(0.5f, (float)written["points"][1]["x"]);
            Assert.Null(written["isSelected"]);
        }

        [Fact]
        public void APolygonsLinesCloseTheRingAndItsCloneHasItsOwnPoints()
        {
            var zone = new PolygonZone
            {
                ZoneId = "z1",
                Color = new MvxColor(10, 20, 30),
                UseCase = (ZoneUseCase)1,
                MaskType = (ZoneMaskType)2,
                Points = new List<PolyPoint> { new PolyPoint(0f, 0f), new PolyPoint(4f, 0f), new PolyPoint(4f, 3f) }
            };

            var lines = zone.GetLines();
            // The first line runs from the last point back to the first; the rest follow the list
            // order.
            Assert.Equal(new[] { (4f, 3f, 0f, 0f), (0f, 0f, 4f, 0f), (4f, 0f, 4f, 3f) },
                lines.Select(l => (l.StartPoint.X, l.StartPoint.Y, l.EndPoint.X, l.EndPoint.Y)));
            // The edges of this 3-4-5 right triangle add up to 5 + 4 + 3 = 12.
            Assert.Equal(12f, lines.Sum(l => l.StartPoint.Distance(l.EndPoint)));

            var clone = zone.Clone();
            // Moving the clone's first point leaves the original's at 0, so the points are
            // separate objects, while id, colour, use case and mask type carry over.
            clone.Points[0].X = 1f;
            Assert.Equal((0f, "z1", zone.Color.ARGB, zone.UseCase, zone.MaskType), (zone.Points[0].X, clone.ZoneId, clone.Color.ARGB, clone.UseCase, clone.MaskType));
        }
    }
}
