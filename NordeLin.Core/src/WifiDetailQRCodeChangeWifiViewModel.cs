namespace NordeLin.Core
{
    /// <summary>
    /// The QR code for moving a camera to another Wi-Fi.
    /// </summary>
    public class WifiDetailQRCodeChangeWifiViewModel : WifiDetailQRCodeViewModel
    {
        public WifiDetailQRCodeChangeWifiViewModel(IQRCodeDataService qrCodeDataService) : base(qrCodeDataService)
        {
        }
    }
}
