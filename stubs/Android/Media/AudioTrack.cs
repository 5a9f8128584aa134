// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Android.Media
{
    public partial class AudioTrack : Java.Lang.Object
    {
        public partial interface IOnPlaybackPositionUpdateListener : Runtime.IJavaObject
        {
            void OnMarkerReached(AudioTrack track);
            void OnPeriodicNotification(AudioTrack track);
        }
    }
}
