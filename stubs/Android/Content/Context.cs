// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Device = Android.Host.AndroidDevice;

namespace Android.Content
{
    /// <summary>Every context of the device shares its package, resources, services and files.</summary>
    public abstract partial class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string TelephonyService = "phone";
        public const string WindowService = "window";

        LayoutInflater _inflater;

        protected Context() { }

        public virtual string PackageName => Device.Require().PackageName;
        public virtual Resources Resources => Device.Require().Resources;
        public virtual AssetManager Assets => Device.Require().Assets;
        public virtual PackageManager PackageManager => Device.Require().PackageManager;
        public virtual ApplicationInfo ApplicationInfo => PackageManager.GetApplicationInfo(PackageName, 0);
        public virtual ContentResolver ContentResolver => Device.Require().ContentResolver;
        public virtual Context ApplicationContext => Device.Require().Application;
        public virtual Java.IO.File FilesDir => Device.Require().Directory("files");
        public virtual Java.IO.File CacheDir => Device.Require().Directory("cache");

        public virtual Java.Lang.Object GetSystemService(string name) =>
            name == LayoutInflaterService ? _inflater ??= new LayoutInflater(this) : Device.Require().GetSystemService(name);

        public virtual void SendBroadcast(Intent intent)
        {
            var device = Device.Require();
            var copy = new Intent(intent);
            device.Post(() => device.DeliverBroadcast(copy));
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => Device.Require().SharedPreferences(name);

        public virtual void StartActivity(Intent intent)
        {
            if (!intent.Flags.HasFlag(ActivityFlags.NewTask))
                throw new AndroidRuntimeException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            Device.Require().StartActivity(intent, null, -1);
        }

        public virtual ComponentName StartService(Intent service) => Device.Require().StartService(service);

        /// <summary>
        /// Both defStyleAttr and defStyleRes are ignored, so values come only from the attribute
        /// set; Android also takes default values from those styles and from the theme.
        /// </summary>
        public Res.TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) =>
            new Res.TypedArray(Resources, set, attrs);
    }

    public partial class ContextWrapper : Context
    {
        /// <summary>
        /// The base context is ignored here, so this wrapper reads everything from the device as
        /// any other context does; in Android, a ContextWrapper forwards its calls to the base
        /// context it was given.
        /// </summary>
        public ContextWrapper(Context @base) { }
    }

    public enum FileCreationMode
    {
        Private = 0,
    }

    public partial class ContentResolver : Java.Lang.Object
    {
        internal ContentResolver() { }
    }

    public sealed partial class ComponentName : Java.Lang.Object, OS.IParcelable
    {
        internal ComponentName(string pkg, Type type) { PackageName = pkg; ClassName = JavaName(type); Type = type; }
        public ComponentName(Context pkg, Java.Lang.Class cls) : this(pkg.PackageName, cls.Type) { }
        public string PackageName { get; }
        public string ClassName { get; }
        internal Type Type { get; }
        public override bool Equals(object obj) => obj is ComponentName c && c.PackageName == PackageName && c.ClassName == ClassName;
        public override int GetHashCode() => (PackageName + "/" + ClassName).GetHashCode();
        public override string ToString() => $"ComponentInfo{{{PackageName}/{ClassName}}}";

        internal static string JavaName(Type type) =>
            type.GetCustomAttributes(typeof(RegisterAttribute), false).OfType<RegisterAttribute>().FirstOrDefault()?.Name.Replace('/', '.') ?? type.FullName;
    }

    public partial class ActivityNotFoundException : AndroidRuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public partial interface IDialogInterface : IJavaObject { }

    public partial class DialogClickEventArgs : EventArgs { }
}
