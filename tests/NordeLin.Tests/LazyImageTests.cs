/*
 * Serves a small image from a local HttpListener and points two lazy-loading image views at the
 * same URL. The test expects a single request, no ImageLoadingFailed events and the same 4x3
 * bitmap in both views.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using QuasaDex.LazyLoading.Droid.Widgets;
using Xunit;

namespace NordeLin.Tests
{
    public class LazyImageTests : IClassFixture<LaunchedApp>
    {
        private readonly LaunchedApp _app;

        public LazyImageTests(LaunchedApp app)
        {
            _app = app;
        }

        [Fact]
        public void TwoViewsOfOnePictureShareOneDownloadAndBothShowIt()
        {
            var port = TestApp.FreePort();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var downloads = 0;
            // A background loop answers each request after 300 ms and counts it. The delay keeps
            // the first download in flight while the second view asks for the same URL.
            _ = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    Interlocked.Increment(ref downloads);
                    await Task.Delay(300);
                    // A 32-byte body that the assertions below expect to be shown as a 4x3 bitmap.
                    var png = new byte[32];
                    png[1] = (byte)'P'; png[2] = (byte)'N'; png[3] = (byte)'G'; png[19] = 4; png[23] = 3;
                    context.Response.OutputStream.Write(png);
                    context.Response.Close();
                }
            });
            var device = _app.App.Device;
            NMLazyLoadingImageView first = null, second = null;
            var failures = 0;

            device.RunOnMain(() =>
            {
                first = new NMLazyLoadingImageView(device.TopActivity);
                second = new NMLazyLoadingImageView(device.TopActivity);
                first.ImageLoadingFailed += (s, e) => failures++;
                second.ImageLoadingFailed += (s, e) => failures++;
                // Both URLs are set in one main-thread step, so the second view asks while the
                // first download is still pending.
                first.ImageUrl = second.ImageUrl = $"http://127.0.0.1:{port}/snapshot.png";
            });

            Assert.Equal((1, 0), (downloads, failures));
            Assert.Equal(("bitmap 4x3", "bitmap 4x3"), (first.Drawable + "", second.Drawable + ""));
        }
    }
}
