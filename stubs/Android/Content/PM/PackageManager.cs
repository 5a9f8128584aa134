// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum PackageInfoFlags
    {
        Signatures = 64,
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    /// <summary>Knows the one installed app and a browser for web links.</summary>
    public partial class PackageManager : Java.Lang.Object
    {
        readonly System.Reflection.Assembly _app;

        internal PackageManager(System.Reflection.Assembly app) { _app = app; }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Any package name gives the app's own version, and the flags are ignored, so no
            // signatures are ever returned; Android throws NameNotFoundException for a package
            // that is not installed.
            var v = _app.GetName().Version ?? new System.Version(1, 0);
            return new PackageInfo { VersionName = $"{v.Major}.{v.Minor}.{System.Math.Max(0, v.Build)}", VersionCode = 1 };
        }

        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags) =>
            new ApplicationInfo { TargetSdkVersion = (int)OS.Build.VERSION.SdkInt };

        public Intent GetLaunchIntentForPackage(string packageName)
        {
            var launcher = _app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<App.ActivityAttribute>()?.MainLauncher == true);
            return launcher == null ? null : new Intent(App.Application.Context, launcher).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher).AddFlags(ActivityFlags.NewTask);
        }

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            var list = new List<ResolveInfo>();
            var scheme = intent.Data?.Scheme;
            if (intent.Action == Intent.ActionView && (scheme == "http" || scheme == "https" || scheme == "mailto"))
                list.Add(new ResolveInfo());
            return list;
        }
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
    }

    public partial class ApplicationInfo : Java.Lang.Object
    {
        public int TargetSdkVersion { get; set; }
        public int Icon { get; set; }
    }

    public partial class ResolveInfo : Java.Lang.Object { }
}
