/*
 * Opens the Wi-Fi QR code screen with fixed credentials and checks that the shown SSID, the config
 * string and the rendered QR bitmap agree, decoding the bitmap with ZXing. It also checks that an
 * activity class which is not declared anywhere fails to start. Both tests share one launched app
 * from the class fixture, so each leaves it as it found it.
 */
using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.Widget;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace NordeLin.Tests
{
    public class WifiQrCodeScreenTests : IClassFixture<LaunchedApp>
    {
        private readonly LaunchedApp _app;

        public WifiQrCodeScreenTests(LaunchedApp app)
        {
            _app = app;
        }

        /// <summary>Reads the QR code on the screen as a camera would, with a white border round it.</summary>
        private static string Decode(Android.Graphics.Bitmap bitmap)
        {
            // QR readers need a light quiet zone around the code, so the gray buffer is the bitmap
            // padded by eight white pixels on each side.
            const int border = 8;
            int width = bitmap.Width + 2 * border, height = bitmap.Height + 2 * border;
            var gray = new byte[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    var inside = x >= border && y >= border && x < width - border && y < height - border;
                    // Padding and pure white pixels become 255 and every other colour becomes 0,
                    // giving a strictly black-and-white Gray8 image for the binarizer.
                    gray[y * width + x] = !inside || bitmap.GetPixel(x - border, y - border) == Android.Graphics.Color.White.ToArgb() ? (byte)255 : (byte)0;
                }
            var source = new RGBLuminanceSource(gray, width, height, RGBLuminanceSource.BitmapFormat.Gray8);
            return new QRCodeReader().decode(new BinaryBitmap(new HybridBinarizer(source))).Text;
        }

        [Theory]
        [InlineData(typeof(WifiDetailQRCodeViewModel), typeof(WifiDetailQRCodeView))]
        public void TheQrCodeScreenShowsTheWifiDetailsAsACodeThatReadsBackAsTheConfigString(Type viewModelType, Type viewType)
        {
            var device = _app.App.Device;
            _app.App.Show(viewModelType, new Dictionary<string, string>
            {
                ["ssid"] = "Home", ["password"] = "se;cret", ["wifiConfigToken"] = "token-1", ["scanId"] = "scan-7", ["responseChallenge"] = "0x5A"
            });

            Assert.IsType(viewType, device.TopActivity);
            var view = (AbstractWifiDetailQRCodeView)device.TopActivity;
            Assert.Contains("TextView #wifiSsid \"Home\"", device.Screen());
            var bitmap = ((BitmapDrawable)view.FindViewById<ImageView>(Resource.Id.qrCodeImageView).Drawable).Bitmap;
            // The semicolon in the password is escaped with a backslash. The time field changes
            // from run to run, so only the prefix before it is compared.
            Assert.StartsWith(@"wifi:S:Home;T:WPA2;P:se\;cret;R:0x5A;ID:scan-7;CT0:token-1;DT:", view.ViewModel.QRCodeConfigString);
            Assert.Equal(view.ViewModel.QRCodeConfigString, Decode(bitmap));
            // Back closes the screen so the shared app returns to its earlier activity for the
            // other test.
            device.Back();
        }

        private class UndeclaredView : Android.App.Activity
        {
        }

        [Fact]
        public void AnActivityNeitherItsAttributeNorTheManifestDeclaresDoesNotStart()
        {
            var screen = _app.App.Device.TopActivity;

            Assert.Throws<Android.Content.ActivityNotFoundException>(() => screen.StartActivity(new Android.Content.Intent(screen, typeof(UndeclaredView))));
        }
    }
}
