// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Content;

namespace Android.Provider
{
    /// <summary>No setting is stored on this device: every read answers its default.</summary>
    public static partial class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";

        public static partial class Secure
        {
            public static string GetString(ContentResolver resolver, string name) => null;
        }

        public static partial class System
        {
            public const string AccelerometerRotation = "accelerometer_rotation";
            public static int GetInt(ContentResolver cr, string name, int def) => def;
        }
    }

    public static partial class ContactsContract
    {
        public static partial class Contacts
        {
            public static Net.Uri ContentUri { get; } = Net.Uri.Parse("content://com.android.contacts/contacts");
        }

        public static partial class Data
        {
            public static partial class InterfaceConsts
            {
                public const string DisplayName = "display_name";
            }
        }
    }
}
