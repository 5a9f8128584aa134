/*
 * Holds the Android-only notification settings on top of the shared configuration service: whether
 * to ring and with which sound URI, whether to vibrate, whether to show the LED, and the
 * notification color.
 */
using Android.Graphics;
using Android.Net;
using QuasaDex.Notifications.Core;

namespace QuasaDex.Notifications.Droid
{
    public class NMNotificationConfigurationServiceAndroid
      : NMNotificationConfigurationService,
        INMNotificationConfigurationServiceAndroid
    {
        public bool Ring
        {
            get;
            set;
        }

        public global::Android.Net.Uri RingUri
        {
            get;
            set;
        }

        public bool Vibrate
        {
            get;
            set;
        }

        public bool ShowLedLight
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as white until a caller sets another color.
        /// </summary>
        public Color NotificationColor
        {
            get;
            set;
        } = Color.White;
    }
}
