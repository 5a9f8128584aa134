/*
 * Reports whether the app holds a permission, picking the check by the app's target SDK version.
 */
using Android.Content;
using AndroidX.Core.Content;

namespace NordeLin.UI.Droid
{
    public static class NMPermissionChecker
    {
        public static bool IsPermissionGranted(Context ctx, string permission)
        {

            var permissionGranted = true;
            var targetSDKVersion = ctx.PackageManager.GetApplicationInfo(ctx.PackageName, 0).TargetSdkVersion;
            // Targets of 23 or later use the runtime check; older targets use PermissionChecker,
            // which returns an int that is compared with the cast enum.
            if (targetSDKVersion >= 23)
                permissionGranted =  ContextCompat.CheckSelfPermission(ctx, permission) == Android.Content.PM.Permission.Granted;
            else
                permissionGranted = PermissionChecker.CheckSelfPermission(ctx, permission) == (int) Android.Content.PM.Permission.Granted;

            return permissionGranted;
        }
    }
}
