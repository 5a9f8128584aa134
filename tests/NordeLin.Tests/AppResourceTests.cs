/*
 * Runs resource-dependent parts of the app on one launched app shared by the whole class through
 * the LaunchedApp fixture, so a test must leave shared settings as it found them. One test flips
 * the device-info configuration and reads the form factor both ways. The other builds a
 * GoalProgressBar from a hand-made attribute set and lays it out at a fixed size. It then compares
 * what the bar draws with the names the Canvas records in Calls.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Util;
using Android.Views;
using MvvmCross.Platform;
using NordeLin.UI.Droid;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Misc.Droid;
using QuasaDex.Misc.Droid.Device;
using Xunit;

namespace NordeLin.Tests
{
    /// <summary>Values and attribute declarations of the app's resources, read by the parts' own code on the running app.</summary>
    public class AppResourceTests : IClassFixture<LaunchedApp>
    {
        private readonly LaunchedApp _app;

        public AppResourceTests(LaunchedApp app)
        {
            _app = app;
        }

        [Fact]
        public void TheDeviceInfoServiceTellsAPhoneWhicheverWaySmallTabletsAreCounted()
        {
            var configuration = Mvx.Resolve<INMDeviceInfoConfigurationServiceAndroid>();
            var deviceInfo = (NMDeviceInfoService)Mvx.Resolve<INMDeviceInfoService>();

            configuration.IdentifySmallTabletsAsPhones = true;
            var smallTabletsAsPhones = deviceInfo.FormFactor;
            // The flag is reset to false before the second reading, so later tests on the shared
            // app see it unchanged, and that reading covers the false case.
            configuration.IdentifySmallTabletsAsPhones = false;

            Assert.Equal((NMFormFactor.Phone, NMFormFactor.Phone), (smallTabletsAsPhones, deviceInfo.FormFactor));
        }

        /// <summary>
        /// Serves attribute values from a dictionary by name alone; the namespace is ignored and an
        /// unknown name gives null.
        /// </summary>
        private sealed class Attributes : Java.Lang.Object, IAttributeSet
        {
            private readonly Dictionary<string, string> _values;
            public Attributes(Dictionary<string, string> values) { _values = values; }
            public string GetAttributeValue(string namespaceURI, string name) => _values.GetValueOrDefault(name);
        }

        [Fact]
        public void AGoalProgressBarDrawsItsGoalAsTheLineItsAttributesDescribe()
        {
            var device = _app.App.Device;
            var canvas = new Canvas();
            device.RunOnMain(() =>
            {
                var bar = new GoalProgressBar(device.TopActivity, new Attributes(new Dictionary<string, string>
                {
                    ["progress"] = "50", ["shape_length"] = "20dp", ["shape_color"] = "#FF0000", ["shape_stroke"] = "2dp", ["shape_type"] = "line",
                }));
                // Exact specs of 300 by 40 pixels fix the bar's size before layout, so the drawn
                // coordinates depend only on the given attributes.
                bar.Measure(View.MeasureSpec.MakeMeasureSpec(300, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(40, MeasureSpecMode.Exactly));
                bar.Layout(0, 0, 300, 40);
                bar.Draw(canvas);
            });

            // Only calls whose names start with Draw are compared, so other canvas calls don't
            // matter; x 150 is half the 300-pixel width, matching progress 50.
            Assert.Equal(new[] { "DrawLine(150, 50, 150, -10, #FFFF0000)" }, canvas.Calls.Where(c => c.StartsWith("Draw")));
        }
    }
}
