/*
 * Checks whether Google Play services can be used on the device, can show the system error dialog
 * that lets the user fix a failed check, and installs security provider updates only after the
 * check passes. The activity-based methods return early for a null or finishing activity, because
 * the dialog needs a live activity. The context overload of the provider update never shows a
 * dialog and only checks availability.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Security;

namespace NordeLin.UI.Droid
{
	public static class NMGooglePlayServicesUtils
	{
		private const int RequestCode = 101;

		public static bool CheckIsGooglePlaySevicesAvailableAndResolveErrorCodeIfNecessary(Activity activity, bool shouldResolve = true)
		{
			if (activity == null || activity.IsFinishing)
				return false;

			int resultCode = IsGooglePlayServicesAvailable(activity);

            if (resultCode != ConnectionResult.Success)
            {
                if (shouldResolve)
                    ResolveGooglePlaySevicesAvailableErrorCode(activity, resultCode, RequestCode);

				return false;
            }

			return true;
		}

		public static int IsGooglePlayServicesAvailable(Context context)
		{
			// -1 never equals ConnectionResult.Success, so a null context counts as unavailable.
			if (context == null)
				return -1;

			return GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(context);
		}

		public static void ResolveGooglePlaySevicesAvailableErrorCode(Activity activity, int errorCode, int requestCode)
		{
			if (activity == null || activity.IsFinishing)
				return;

			GoogleApiAvailability.Instance.GetErrorDialog(activity, errorCode, requestCode).Show();
		}

		public static void UpdateAndroidSecurityProvider(Activity activity)
        {
			if (activity == null || activity.IsFinishing)
				return;

            // A failed check here also shows the resolution dialog before it returns false.
            if (CheckIsGooglePlaySevicesAvailableAndResolveErrorCodeIfNecessary(activity, true))
            {
                ProviderInstaller.InstallIfNeeded(activity);
            }
        }

        public static void UpdateAndroidSecurityProvider(Context context)
        {
            // Without an activity, no dialog can be shown, so an unavailable result just skips the
            // install.
            if (IsGooglePlayServicesAvailable(context) == ConnectionResult.Success)
            {
                ProviderInstaller.InstallIfNeeded(context);
            }
        }
	}
}
