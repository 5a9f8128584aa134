/*
 * Runs the talk-back path against TestApp's test camera. The service connects to a camera, streams
 * microphone audio as numbered G.711 mu-law packets and keeps the session alive. Setup failures
 * surface as typed exceptions. The expected payload is computed with the app's own AutoGainControl
 * and G711UCodec on a copy of the spoken samples, so the first test checks framing, numbering and
 * order rather than the codec.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Platform;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class CameraAudioBackTests
    {
        private const string RecordAudio = "android.permission.RECORD_AUDIO";

        /// <summary>
        /// Stores temporary credentials for the camera id and route, then returns a bare outdoor
        /// Camera with that id; the service has to find the credentials by id.
        /// </summary>
        private static Camera WithCredentials(string cameraId, CameraRoute route, string url)
        {
            var credentials = new CameraCredentials { User = TestApp.CameraUser, Password = TestApp.CameraPassword, Urls = new List<string> { url } };
            Mvx.Resolve<ICameraTemporaryCredentialsDataService>().PutCredentialsForCamera(cameraId, route, credentials);
            return new Camera { CameraId = cameraId, HardwareVersion = Camera.HWVersion.OUTDOOR };
        }

        [Fact]
        public async Task TalkingToACameraFromTheBackendsListSendsNumberedMuLawPacketsWhoseSessionKeepAliveKeepsAndReleaseCloses()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                app.Device.GrantedPermissions.Add(RecordAudio);
                await Mvx.Resolve<ICameraProcessService>().LoadCamerasFromBackend();
                var camera = Mvx.Resolve<ICameraDataService>().Cameras.Single(c => c.CameraId == "cam-1");
                var service = Mvx.Resolve<ICameraAudioBackService>();
                // 1920 samples of a sine wave at amplitude 2000, expected back as exactly three
                // packets.
                var voice = Enumerable.Range(0, 1920).Select(i => (short)(2000 * Math.Sin(i * 0.3))).ToArray();
                // Gain is applied to a clone, because AdjustGain changes the array it gets and the
                // original samples are still to be spoken.
                var expected = (short[])voice.Clone();
                new AutoGainControl().AdjustGain(expected, expected.Length);
                var muLaw = new byte[expected.Length];
                new G711UCodec().encode(expected, expected.Length, muLaw, 0);

                // A stop before any start leaves nothing to reuse: the start still connects.
                await service.StopAudioBackRecordingSession();
                Assert.True(await service.StartAudioBackRecordingSession(camera));
                app.Device.Speak(voice);
                var session = app.Camera.Sessions.Single();
                // Waits up to five seconds for three packets, since they arrive while the test
                // keeps running.
                Assert.True(SpinWait.SpinUntil(() => session.Packets.Count == 3, 5000));
                var packets = app.Camera.Sessions.Single().Packets.ToList();
                // Sequence numbers start at 0 and rise by one, and all packets share one source
                // id.
                Assert.Equal(new ushort[] { 0, 1, 2 }, packets.Select(p => p.SequenceNumber));
                Assert.Single(packets.Select(p => p.SourceId).Distinct());
                Assert.Equal(muLaw, packets.SelectMany(p => p.Payload));

                // Waits up to eight seconds for at least one keep-alive on the open session.
                Assert.True(SpinWait.SpinUntil(() => session.KeepAlives >= 1, 8000));
                await service.StopAudioBackRecordingSession();
                await service.ReleaseAudioBackRecordingSession();
                Assert.True(app.Camera.Sessions.Single().Closed);
            }
        }

        [Fact]
        public async Task SettingUpTalkBackFailsWithItsReason()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var service = Mvx.Resolve<ICameraAudioBackService>();
                var url = $"https://localhost:{app.Camera.HttpsPort}/";

                // Failures are checked in order of setup: no RECORD_AUDIO permission, a camera
                // with no stored credentials, credentials for a camera the backend doesn't know,
                // whose exception keeps its cause as InnerException, and a wrong local password.
                await Assert.ThrowsAsync<MissingAudioRecordPermissionException>(() => service.EstablishAudioBackConnection(WithCredentials("cam-1", CameraRoute.Local, url)));
                app.Device.GrantedPermissions.Add(RecordAudio);
                await Assert.ThrowsAsync<CameraUrlNotAvailableException>(() => service.EstablishAudioBackConnection(new Camera { CameraId = "cam-without-credentials" }));
                var other = await Assert.ThrowsAsync<CameraAudioBackException>(() => service.EstablishAudioBackConnection(WithCredentials("cam-not-on-backend", CameraRoute.Cloud, "https://localhost:1/")));
                Assert.NotNull(other.InnerException);
                // Changes the local camera password in the backend's seed, so cam-2, which gets no
                // stored credentials here, is refused with status 401.
                app.ChangeBackend(seed => seed["localCameraCredentials"]["password"] = "wrong-password");
                var refused = await Assert.ThrowsAsync<CameraMediaTunnelCreationException>(() => service.EstablishAudioBackConnection(new Camera { CameraId = "cam-2" }));
                Assert.Equal("401", refused.StatusCode);
            }
        }
    }
}
