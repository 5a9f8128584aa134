// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Content;

namespace Android.Gms.Security
{
    public static partial class ProviderInstaller
    {
        public static void InstallIfNeeded(Context context) { }
    }
}
