/*
 * Drives camera auto-detect against TestApp's simulated camera, whose scan id, Wi-Fi config token
 * and DHCP state each test sets before or during a scan. A scan gives the camera's IP and MAC once
 * a reply has the scan id, answers the challenge with the same token and has a bound address. The
 * other outcomes are a challenge failure, a refused second scan while one runs, cancellation, and
 * a UDP error when the discovery port is 0. Each await is bounded by a twenty-second timeout, so a
 * stuck scan fails instead of hanging.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Platform;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class CameraAutoDetectTests
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        private static ICameraAutoDetectService Launch(TestApp app)
        {
            app.Device.Launch();
            return Mvx.Resolve<ICameraAutoDetectService>();
        }

        /// <summary>
        /// Must be set up before the scan starts, or an earlier message would be missed; the task
        /// completes on the first debug message containing text and fails with a timeout after
        /// Timeout.
        /// </summary>
        private static Task Logged(ICameraAutoDetectService service, string text)
        {
            var logged = new TaskCompletionSource<bool>();
            service.DebugMessageLogged += (sender, message) => { if (message.Contains(text)) logged.TrySetResult(true); };
            return logged.Task.WaitAsync(Timeout);
        }

        [Fact]
        public async Task AutoDetectFindsTheCameraThatReadTheQrCodeWithItsIpAndMac()
        {
            using (var app = new TestApp())
            {
                app.Camera.ScanId = "scan-42";
                app.Camera.WifiConfigToken = "wifi-token";
                var service = Launch(app);
                var statuses = new List<CameraIntegrationStatus.CameraIntegrationState>();
                service.IntegrationStatusUpdated += (sender, status) => statuses.Add(status.State);

                // The scan id matches regardless of case: the camera holds scan-42 and the app
                // asks for SCAN-42.
                var camera = await service.AutoDetectCameraWithScanId("SCAN-42", "wifi-token").WaitAsync(Timeout);

                Assert.Equal(("127.0.0.1", "00075F0A1B2C"), (camera.IpAddress, camera.MacAddress));
                // Only the QR-code-decoded status is raised on the way to the result.
                Assert.Equal(new[] { CameraIntegrationStatus.CameraIntegrationState.QRCodeDecoded }, statuses);
            }
        }

        [Fact]
        public async Task AChallengeAnsweredWithAnotherTokenFailsTheScan()
        {
            using (var app = new TestApp())
            {
                app.Camera.ScanId = "scan-42";
                // The camera answers the challenge with a token other than the app's, which ends
                // the scan with ResponseChallengeFailedException.
                app.Camera.WifiConfigToken = "token-of-another-network";
                var service = Launch(app);

                await Assert.ThrowsAsync<ResponseChallengeFailedException>(() => service.AutoDetectCameraWithScanId("scan-42", "wifi-token").WaitAsync(Timeout));
            }
        }

        [Fact]
        public async Task RepliesWithAnotherScanIdOrWithoutABoundAddressAreIgnoredUntilTheCameraIsReady()
        {
            using (var app = new TestApp())
            {
                app.Camera.ScanId = "scan-of-another-phone";
                app.Camera.WifiConfigToken = "wifi-token";
                var service = Launch(app);
                // Both log waits are created before the scan: the camera first replies with a
                // wrong scan id, then with the right one but no bound address, and the scan must
                // stay pending until the address is bound.
                var wrongScanId = Logged(service, "incorrect scan ID");
                var unbound = Logged(service, "did not provide proper IP");

                var scan = service.AutoDetectCameraWithScanId("scan-42", "wifi-token");
                await wrongScanId;
                // DhcpBound is cleared before the scan id is corrected, so the first matching
                // reply lacks a bound address.
                app.Camera.DhcpBound = false;
                app.Camera.ScanId = "scan-42";
                await unbound;
                Assert.False(scan.IsCompleted);
                app.Camera.DhcpBound = true;

                Assert.Equal("00075F0A1B2C", (await scan.WaitAsync(Timeout)).MacAddress);
            }
        }

        [Fact]
        public async Task ASecondScanWhileOneRunsThrowsAndCancellingEndsTheScan()
        {
            using (var app = new TestApp())
            {
                var service = Launch(app);

                var scan = service.AutoDetectCameraWithScanId("scan-42", "wifi-token");
                // Record.Exception catches the throw from the second call, and the type is plain
                // Exception, not a subclass.
                var second = Record.Exception(() => { service.AutoDetectCameraWithScanId("scan-42", "wifi-token"); });
                service.CancelAutoDetect();

                Assert.Equal(typeof(Exception), second?.GetType());
                // Cancelling ends the running scan with a TaskCanceledException.
                await Assert.ThrowsAsync<TaskCanceledException>(() => scan.WaitAsync(Timeout));
            }
        }

        [Fact]
        public async Task ADiscoveryThatCannotBeSentFailsTheScanWithAnUdpSocketException()
        {
            // A discovery port of 0 makes the discovery send fail, which the scan reports as
            // UDPSocketException.
            using (var app = new TestApp(configure: settings => settings["DiscoveryPort"] = 0))
            {
                var service = Launch(app);

                await Assert.ThrowsAsync<UDPSocketException>(() => service.AutoDetectCameraWithScanId("scan-42", "wifi-token").WaitAsync(Timeout));
            }
        }
    }
}
