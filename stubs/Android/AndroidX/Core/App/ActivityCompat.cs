// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.App;
using Android.Content;
using Device = Android.Host.AndroidDevice;

namespace AndroidX.Core.App
{
    public static partial class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) =>
            Device.Require().RequestPermissions(activity, permissions, requestCode);
    }
}
