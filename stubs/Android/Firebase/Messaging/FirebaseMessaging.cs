// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Firebase.Messaging
{
    /// <summary>Hands out this device's token, made on the first request, until it is deleted.</summary>
    public partial class FirebaseMessaging : Java.Lang.Object
    {
        string _token;

        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public Android.Gms.Tasks.Task GetToken()
        {
            lock (this) return new Android.Gms.Tasks.Task(_token ??= System.Guid.NewGuid().ToString("N"));
        }

        public Android.Gms.Tasks.Task DeleteToken()
        {
            lock (this) _token = null;
            return new Android.Gms.Tasks.Task(null);
        }
    }
}
