/*
 * Checks that the player configuration service fills a player config from the shipped settings,
 * and that the player is then opened with that same config. JniPeerMembers.Calls records the
 * Java-side member calls. The asserts read the arguments of the last matching call on a given
 * object.
 */
using System;
using System.Linq;
using Belrevex.Mediaplayer.Sdk;
using Java.Interop;
using MvvmCross.Platform;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class PlayerConfigurationTests : IClassFixture<LaunchedApp>
    {
        private readonly LaunchedApp _app;

        public PlayerConfigurationTests(LaunchedApp app)
        {
            _app = app;
        }

        [Fact]
        public void TheShippedSettingsConfigureThePlayerAndTheConfigurationReachesIt()
        {
            var device = _app.App.Device;
            SmartBufferMediaplayer player = null;
            device.RunOnMain(() => player = new SmartBufferMediaplayer(device.TopActivity, null));

            // The route, 500 and hardware version are passed in, but only the URL, the start of
            // the cipher list and the PEM buffer are checked.
            var config = Mvx.Resolve<IPlayerConfigurationService>().ConfigurePlayer(player, new Uri("rtsps://127.0.0.1:8554/live"), CameraRoute.Local, 500, Camera.HWVersion.INDOOR);
            player.Open(config, null);

            var calls = JniPeerMembers.Calls.ToList();
            // Matches the exact instance and a member-name prefix and takes the last such call. A
            // prefix that includes part of the Java signature tells the overloads apart.
            object[] Arguments(object instance, string member) => calls.Last(c => c.Instance == instance && c.Member.StartsWith(member)).Arguments;
            Assert.Equal(new object[] { "rtsps://127.0.0.1:8554/live" }, Arguments(config, "setConnectionUrl"));
            Assert.StartsWith("ECDHE-ECDSA-AES128-GCM-SHA256:", (string)Arguments(config, "setSSLTLSCipherSiutes").Single());
            Assert.Equal(new object[] { "" }, Arguments(config, "setSSLPEMBuffer"));
            Assert.Same(config, Arguments(player, "Open.(Lveg/mediaplayer/sdk/MediaPlayerConfig;")[0]);
        }
    }
}
