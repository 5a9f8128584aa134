/*
 * Wraps the base push registration flows so that each runs only when Google Play services is
 * available on the application context. Otherwise it throws a PushNotificationException that wraps
 * a GooglePlayServicesNotAvailableException carrying the availability code, which is the shape
 * PushNotificationExceptionResolver handles. Unregistering also clears all of the app's shown
 * notifications first.
 */
using NordeLin.Core;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using QuasaDex.Network.Core;
using QuasaDex.Notifications.Core.PushNotifications;
using System;
using System.Threading.Tasks;

namespace NordeLin.UI.Droid
{
    public class SafePushNotificationService : PushNotificationService
    {
        public SafePushNotificationService(INMNetworkRequestsMonitorService networkRequestsMonitorService, INMPushNotificationService pushNotificationService)
            : base(networkRequestsMonitorService, pushNotificationService)
        {

        }

        public override Task StartPushRegistrationFlow(bool forceReregister = false)
        {
            // The check runs when the method is called, and the exception is thrown directly to
            // the caller rather than placed in the returned task.
            return this.SafelyAccessGooglePlayServices<Task>(
                () => base.StartPushRegistrationFlow(forceReregister));
        }

        public override Task UpdatePushRegistrationIfNecessary(bool forceReregister = false)
        {
            return this.SafelyAccessGooglePlayServices<Task>(
                () => base.UpdatePushRegistrationIfNecessary(forceReregister));
        }

        public override Task UnregisterPushRegistrationIfNecessary()
        {
            // Notifications are cleared before the availability check, so they are removed even
            // when the call then throws.
            CancelAllAppNotifications();

            return this.SafelyAccessGooglePlayServices<Task>(
                () => base.UnregisterPushRegistrationIfNecessary());
        }

        // Helpers
        public T SafelyAccessGooglePlayServices<T>(Func<T> action)
        {
            var availability = NMGooglePlayServicesUtils.IsGooglePlayServicesAvailable(Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext);
            if (availability == ConnectionResult.Success)
            {
                return action();
            }

            throw new PushNotificationException(nameof(GooglePlayServicesNotAvailableException), new GooglePlayServicesNotAvailableException(availability));
        }

        static void CancelAllAppNotifications()
        {
            (Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext.GetSystemService(Context.NotificationService) as NotificationManager).CancelAll();
        }
    }
}
