// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Content;
using Android.OS;

namespace Android.App
{
    /// <summary>Keeps the title and text its builder was given (what the screen shows).</summary>
    public partial class Notification
    {
        public const string ExtraTitle = "android.title";
        public const string ExtraText = "android.text";

        public Bundle Extras { get; } = new Bundle();

        public partial class Builder : Java.Lang.Object
        {
            readonly Notification _notification = new Notification();

            public Builder(Context context) { }

            /// <summary>
            /// These setters drop their value here, unlike Android's builder, which keeps each;
            /// only title and text reach the notification.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentTitle(string title) { _notification.Extras.PutString(ExtraTitle, title); return this; }
            public Builder SetContentText(string text) { _notification.Extras.PutString(ExtraText, text); return this; }
            public Builder SetWhen(long when) => this;
            public Builder SetContentIntent(PendingIntent intent) => this;
            public Builder SetSound(Net.Uri sound) => this;
            public Builder SetVibrate(long[] pattern) => this;
            public Builder SetColor(int argb) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetLights(int argb, int onMs, int offMs) => this;

            public Notification Build() => _notification;
        }
    }
}
