// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
    [Flags]
    public enum NotificationFlags
    {
        ShowLights = 1,
        AutoCancel = 16,
    }

    /// <summary>Keeps what its builder was given.</summary>
    public partial class Notification
    {
        public const string ExtraTitle = "android.title";
        public const string ExtraText = "android.text";

        public Bundle Extras { get; } = new Bundle();
        public int Icon { get; set; }
        public long When { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public Net.Uri Sound { get; set; }
        public long[] Vibrate { get; set; }
        public int LedARGB { get; set; }
        public int Color { get; set; }
        public NotificationFlags Flags { get; set; }

        public partial class Builder : Java.Lang.Object
        {
            readonly Notification _notification = new Notification();

            public Builder(Context context) { }

            public Builder SetSmallIcon(int icon) { _notification.Icon = icon; return this; }
            public Builder SetContentTitle(string title) { _notification.Extras.PutString(ExtraTitle, title); return this; }
            public Builder SetContentText(string text) { _notification.Extras.PutString(ExtraText, text); return this; }
            public Builder SetWhen(long when) { _notification.When = when; return this; }
            public Builder SetContentIntent(PendingIntent intent) { _notification.ContentIntent = intent; return this; }
            public Builder SetSound(Net.Uri sound) { _notification.Sound = sound; return this; }
            public Builder SetVibrate(long[] pattern) { _notification.Vibrate = pattern; return this; }
            public Builder SetColor(int argb) { _notification.Color = argb; return this; }

            public Builder SetAutoCancel(bool autoCancel)
            {
                _notification.Flags = autoCancel ? _notification.Flags | NotificationFlags.AutoCancel : _notification.Flags & ~NotificationFlags.AutoCancel;
                return this;
            }

            public Builder SetLights(int argb, int onMs, int offMs)
            {
                _notification.LedARGB = argb;
                _notification.Flags |= NotificationFlags.ShowLights;
                return this;
            }

            public Notification Build() => _notification;
        }
    }
}
