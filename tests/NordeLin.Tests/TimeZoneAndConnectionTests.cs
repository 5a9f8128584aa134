/*
 * Checks, on one app the LaunchedApp fixture starts and shares across the class, that the
 * time-zone service offers the device's zone when it is supported and falls back to Berlin
 * otherwise, and that starting the app sets the default HTTP connection limit to ten.
 */
using System.Net;
using MvvmCross.Platform;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class TimeZoneAndConnectionTests : IClassFixture<LaunchedApp>
    {
        private readonly LaunchedApp _app;

        public TimeZoneAndConnectionTests(LaunchedApp app)
        {
            _app = app;
        }

        [Theory]
        [InlineData("Europe/Oslo", "Europe/Oslo")]
        [InlineData("America/New_York", "Europe/Berlin")]
        public void TheDevicesTimeZoneIsOfferedIfSupportedElseBerlin(string deviceTimeZone, string offered)
        {
            _app.App.Device.TimeZoneId = deviceTimeZone;

            var timeZones = Mvx.Resolve<ITimeZoneDataService>();

            Assert.Equal(offered, timeZones.CurrentDeviceTimeZoneOrSupportedFallbackTimeZone);
            Assert.Equal("Europe/Oslo", timeZones.SupportedTimeZones["Oslo"]);
        }

        [Fact]
        public void TheAppsStartLiftsTheConnectionLimit()
        {
            Assert.Equal(10, ServicePointManager.DefaultConnectionLimit);
        }
    }
}
