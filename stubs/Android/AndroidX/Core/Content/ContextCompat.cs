// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Content.PM;
using Android.Content;
using Android.Graphics.Drawables;
using Device = Android.Host.AndroidDevice;

namespace AndroidX.Core.Content
{
    public static partial class ContextCompat
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id).ToArgb();
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
        public static Permission CheckSelfPermission(Context context, string permission) => Device.Require().CheckPermission(permission);
    }

    public static partial class PermissionChecker
    {
        public static int CheckSelfPermission(Context context, string permission) => (int)Device.Require().CheckPermission(permission);
    }

    public partial class FileProvider : Java.Lang.Object
    {
        /// <summary>
        /// Maps any file to root plus its absolute path; the real FileProvider follows its
        /// configured paths.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) =>
            Android.Net.Uri.Parse($"content://{authority}/root{file.AbsolutePath}");
    }
}
