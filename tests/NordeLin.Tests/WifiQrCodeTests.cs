/*
 * Checks the QR config string's fixed field order, its constant WPA2 type and its compact
 * timestamp, and checks that SSID and password escape backslashes and semicolons.
 */
using System;
using MvvmCross.Platform;
using NordeLin.Core;
using Xunit;

namespace NordeLin.Tests
{
    public class WifiQrCodeTests
    {
        [Fact]
        public void TheQrCodeCarriesTheWifiSettingsTokenAndTime()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var qrCode = Mvx.Resolve<IQRCodeDataService>();

                var text = qrCode.GetQRCodeConfigString("Home", "secret", "token-1", "scan-7", "0x5A", new DateTime(2024, 3, 5, 14, 15, 9));

                Assert.Equal("wifi:S:Home;T:WPA2;P:secret;R:0x5A;ID:scan-7;CT0:token-1;DT:20240305T141509;;", text);
            }
        }

        [Theory]
        [InlineData(@"\;", @"\\\;")]
        public void SsidAndPasswordEscapeTheCodesSeparators(string value, string escaped)
        {
            var text = new QRCodeDataService().GetQRCodeConfigString(value, value, "t", "s", "c", new DateTime(2024, 1, 1));

            Assert.StartsWith("wifi:S:" + escaped + ";T:WPA2;P:" + escaped + ";R:c;", text);
        }
    }
}
