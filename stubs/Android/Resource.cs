// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Attribute
        {
            public const int ListDivider = 16843284;
        }

        public sealed partial class Id
        {
            public const int Home = 16908332;
            public const int Message = 16908299;
        }
    }

    public sealed partial class Manifest
    {
        public sealed partial class Permission
        {
            public const string BindJobService = "android.permission.BIND_JOB_SERVICE";
            public const string BindRemoteviews = "android.permission.BIND_REMOTEVIEWS";
            public const string ReadContacts = "android.permission.READ_CONTACTS";
            public const string RecordAudio = "android.permission.RECORD_AUDIO";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}
