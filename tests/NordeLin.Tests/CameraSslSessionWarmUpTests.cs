/*
 * Checks the camera TLS warm-up service against the test app's camera. Repeated warm-ups for one
 * camera id must open a single handshake, and each new id must open its own. A warm-up toward a
 * camera that no longer listens must end in an error dialog.
 */
using System;
using System.Threading;
using MvvmCross.Platform;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class CameraSslSessionWarmUpTests
    {
        [Fact]
        public void TheTlsSessionToACameraIsOpenedOncePerCamera()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var service = Mvx.Resolve<ILocalCameraConnectionSslSessionCacheService>();
                var baseUrl = new Uri($"https://localhost:{app.Camera.HttpsPort}/");

                // All three calls use the same URL, so the expected count of two means one
                // handshake per camera id rather than one per call or per address.
                service.InitializeSslSessionCacheForCamera(new Camera { CameraId = "cam-1" }, baseUrl);
                service.InitializeSslSessionCacheForCamera(new Camera { CameraId = "cam-1" }, baseUrl);
                service.InitializeSslSessionCacheForCamera(new Camera { CameraId = "cam-2" }, baseUrl);
                app.Device.RunUntilIdle();

                Assert.True(SpinWait.SpinUntil(() => app.Camera.Handshakes == 2, 5000));
                // Once the count reaches two, this pause and the check after it catch a late third
                // handshake that the wait alone would miss.
                Thread.Sleep(200);
                Assert.Equal(2, app.Camera.Handshakes);
            }
        }

        [Fact]
        public void ACameraThatCannotBeReachedIsReportedAsAnError()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                app.Device.Tap("OK");
                var service = Mvx.Resolve<ILocalCameraConnectionSslSessionCacheService>();
                // Disposing the camera leaves its port without a listener, so the warm-up below
                // cannot connect.
                app.Camera.Dispose();

                service.InitializeSslSessionCacheForCamera(new Camera { CameraId = "cam-1" }, new Uri($"https://localhost:{app.Camera.HttpsPort}/"));
                app.Device.RunUntilIdle();

                Assert.Contains("Dialog AlertDialog \"Error\"", app.Device.Screen());
            }
        }
    }
}
