// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Firebase.Messaging
{
    public partial class RemoteMessage : Java.Lang.Object
    {
        public System.Collections.Generic.IDictionary<string, string> Data { get; } = new System.Collections.Generic.Dictionary<string, string>();
        public string CollapseKey { get; set; }
    }
}
