/*
 * Reads the country code of the mobile network the device is on, using the Android telephony
 * manager reached through the application context.
 */
using Android.Content;

using Android.Telephony;

using NordeLin.Core;

using MvvmCross.Platform;
using MvvmCross.Platform.Droid;

namespace NordeLin.UI.Droid
{
    public class CarrierInfoService : ICarrierInfoService
    {
        public CarrierInfoService()
        {
        }

        /// <summary>
        /// Resolved from the MvvmCross container on each access, so the Android globals must be
        /// registered before this is used.
        /// </summary>
        Context Context => Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;

        public string GetCountryCode()
        {
            string iso = null;

            if (Context != null)
            {
                iso = ((TelephonyManager)Context.GetSystemService(Context.TelephonyService)).NetworkCountryIso;
            }

            // Null when no context is available.
            return iso;
        }
    }
}
