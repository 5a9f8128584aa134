// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Java.Security
{
    public partial class KeyStore : Java.Lang.Object { }
}
