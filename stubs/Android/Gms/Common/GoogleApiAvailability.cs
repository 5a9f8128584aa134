// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using Android.App;
using Android.Content;

namespace Android.Gms.Common
{
    public partial class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
    }

    /// <summary>Play services are available on this device.</summary>
    public partial class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        /// <summary>
        /// This always reports success, whatever the device; Android returns an error code when
        /// Play services are missing, disabled or out of date.
        /// </summary>
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;

        public Dialog GetErrorDialog(Activity activity, int errorCode, int requestCode)
        {
            var dialog = new AlertDialog(activity);
            dialog.SetTitle("Google Play services");
            dialog.SetMessage($"Google Play services error {errorCode}");
            dialog.SetButton("OK", null);
            return dialog;
        }
    }

    public partial class GooglePlayServicesNotAvailableException : Exception
    {
        public GooglePlayServicesNotAvailableException(int errorCode) : base($"Google Play services not available ({errorCode})") { ErrorCode = errorCode; }
        public int ErrorCode { get; }
    }
}
