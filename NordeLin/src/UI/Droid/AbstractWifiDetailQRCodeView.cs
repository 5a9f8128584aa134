using Android.OS;
using Android.Widget;
using MvvmCross.Platform;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Shows the QR code of the Wi-Fi settings its view model was handed, for the camera to scan.
    /// </summary>
    public abstract class AbstractWifiDetailQRCodeView : NordeLinActivity<WifiDetailQRCodeViewModel>
    {
        private const int QRCodeWidthInDip = 250;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.WifiDetailQRCodeView);

            var width = ViewUtils.DipToPx(this, QRCodeWidthInDip);
            var bitmap = Mvx.Resolve<IQRCodeGenerator>().EncodeAsBitmap(ViewModel.QRCodeConfigString, width);
            FindViewById<ImageView>(Resource.Id.qrCodeImageView).SetImageBitmap(bitmap);
        }
    }
}
