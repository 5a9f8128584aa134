/*
 * Reports whether location can be obtained and opens the system location-settings screen. The
 * settings screen is started from the top activity, which is looked up through MvvmCross on every
 * access.
 */
using System;
using Android.Locations;
using Android.Content;
using Android.App;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

using NordeLin.Core;

namespace NordeLin.UI.Droid {
	public class LocationService : ILocationService {
		private Activity CurrentActivity {
			get {
				return Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
			}
		}

		public bool IsLocationServiceEnabled() {
			LocationManager locationManager = (LocationManager)Android.App.Application.Context.GetSystemService(Context.LocationService);
			bool gpsEnabled = locationManager.IsProviderEnabled(LocationManager.GpsProvider);
			bool networkEnabled = locationManager.IsProviderEnabled(LocationManager.NetworkProvider);
			// Either provider being enabled is enough. Only when both are off does this return
			// false.
			return gpsEnabled || networkEnabled;
		}

		public void OpenLocationSettings() {
			try {
				// If there is no top activity or no settings handler, the exception is swallowed
				// and the call silently does nothing.
				CurrentActivity.StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
			}
			catch (Exception) {
				// Eat this. There's nothing we can do here.
			}
		}
	}
}
