using System;

namespace NordeLin.Core
{
    /// <summary>
    /// The QR code a camera scans to join the Wi-Fi its caller hands in.
    /// </summary>
    public class WifiDetailQRCodeViewModel : RALRAREXViewModel
    {
        public WifiDetailQRCodeViewModel(IQRCodeDataService qrCodeDataService)
        {
            QRCodeDataService = qrCodeDataService;
        }

        protected IQRCodeDataService QRCodeDataService { get; }

        public string Ssid { get; private set; }
        public string QRCodeConfigString { get; private set; }

        public void Init(string ssid, string password, string wifiConfigToken, string scanId, string responseChallenge)
        {
            Ssid = ssid;
            QRCodeConfigString = QRCodeDataService.GetQRCodeConfigString(ssid, password, wifiConfigToken, scanId, responseChallenge, DateTime.Now);
        }
    }
}
