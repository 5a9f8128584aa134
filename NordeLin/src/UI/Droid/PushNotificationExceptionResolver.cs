/*
 * Turns a push notification failure caused by unavailable Google Play services into the Play
 * services error dialog on the current top activity. It reports whether it handled the exception.
 */
using Android.App;
using Android.Gms.Common;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using System;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    public class PushNotificationExceptionResolver : IPushNotificationExceptionResolver
    {
        private const int RequestCode = 102;  

        private Activity CurrentActivity => Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

        public bool Resolve(Exception ex)
        {
            // Only a PushNotificationException that wraps a
            // GooglePlayServicesNotAvailableException counts; any other exception returns false
            // and shows no dialog.
            bool isResolved = ex != null && ex is PushNotificationException && ex.InnerException is GooglePlayServicesNotAvailableException;
            if (isResolved)
            {
                var exception = ex.InnerException as GooglePlayServicesNotAvailableException;
                NMGooglePlayServicesUtils.ResolveGooglePlaySevicesAvailableErrorCode(CurrentActivity, exception.ErrorCode, RequestCode);
            }

            return isResolved;
        }
    }
}
