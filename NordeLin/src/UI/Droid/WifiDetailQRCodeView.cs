/*
 * Two fragment views share AbstractWifiDetailQRCodeView and differ only in the view model type
 * each exposes.
 */
using Android.App;
using Android.Runtime;
using Android.Views;
using NordeLin.Core;
using MvvmCross.Binding.Droid.BindingContext;
using QuasaDex.Core;
using QuasaDex.Core.Droid;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Register sets the Java class name under which Android sees this type.
    /// </summary>
    [Register("nordelin.ui.droid.WifiDetailQRCodeView")]
    public class WifiDetailQRCodeView : AbstractWifiDetailQRCodeView
    {
        /// <summary>
        /// Hides the base property with a typed view. The getter throws InvalidCastException if a
        /// different view model type was assigned.
        /// </summary>
        public new WifiDetailQRCodeViewModel ViewModel
        {
            get => (WifiDetailQRCodeViewModel) base.ViewModel;
            set => base.ViewModel = value;
        }
    }

    [Register("nordelin.ui.droid.WifiDetailQRCodeChangeWifiView")]
    public class WifiDetailQRCodeChangeWifiView : AbstractWifiDetailQRCodeView
    {
        public new WifiDetailQRCodeChangeWifiViewModel ViewModel
        {
            // Same typed access as above, here for the change-Wi-Fi view model.
            get => (WifiDetailQRCodeChangeWifiViewModel) base.ViewModel;
            set => base.ViewModel = value;
        }
    }
}
