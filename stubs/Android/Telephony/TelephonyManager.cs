// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Android.Telephony
{
    public partial class TelephonyManager : Java.Lang.Object
    {
        internal TelephonyManager() { }
        public string NetworkCountryIso { get; set; } = "";
    }
}
