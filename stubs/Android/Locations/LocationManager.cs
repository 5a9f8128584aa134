// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Android.Locations
{
    /// <summary>Both providers are enabled on this device.</summary>
    public partial class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        internal LocationManager() { }
        public bool IsProviderEnabled(string provider) => provider == GpsProvider || provider == NetworkProvider;
    }
}
