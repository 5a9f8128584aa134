// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Android.Locations
{
    /// <summary>Keeps which providers are enabled (both, until told otherwise).</summary>
    public partial class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        internal LocationManager() { }
        public System.Collections.Generic.ISet<string> EnabledProviders { get; } = new System.Collections.Generic.HashSet<string> { GpsProvider, NetworkProvider };
        public bool IsProviderEnabled(string provider) => EnabledProviders.Contains(provider);
    }
}
