// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Firebase.Messaging
{
    /// <summary>The app's receiver of pushes: the device hands it each push delivered (see AndroidDevice.Push).</summary>
    public partial class FirebaseMessagingService : Android.App.Service
    {
        public const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";

        public virtual void OnMessageReceived(RemoteMessage message) { }
    }
}
