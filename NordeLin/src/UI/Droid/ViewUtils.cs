/*
 * Helpers that convert dp to pixels, rescale dp values and read the screen size. The one-argument
 * DipToPx and the screen methods get the application context through Mvx.Resolve, so MvvmCross
 * must have registered IMvxAndroidGlobals before they run. Screen sizes come from the default
 * display's pixel metrics, divided by the app's resource density where dp is returned.
 */
using System;
using Android;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;

namespace NordeLin.UI.Droid
{
	public static class ViewUtils
	{
		public static int DipToPx(Context context, float dip)
		{
			var resources = context.Resources;
			// Rounds up, so 10 dp at density 2.625 gives ceil(26.25) = 27 px.
			var value = (int)System.Math.Ceiling (TypedValue.ApplyDimension (ComplexUnitType.Dip, dip, resources.DisplayMetrics));
			// A result of exactly 1 px becomes 2, e.g. 0.5 dp at density 2; a result of zero stays
			// zero.
			if (value == 1)
				value = 2;
			return value;
		}

		public static int DipToPx(float dip) {
			var context = Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
			return DipToPx (context, dip);
		}


		/// <summary>
		/// Scales in proportion, e.g. 20 dp designed for a 360 dp width remapped to 400 gives about
		/// 22.2.
		/// </summary>
		public static float RemapDip(float dip, float idealDip, float targetDip) {
			return (dip / idealDip) * targetDip;
		}

		public static float GetScreenWidthDp() {
			var context = Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
			var resources = context.Resources;
			var wm = context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
			var display = wm.DefaultDisplay;
			var displayMetrics = new DisplayMetrics();
			display.GetMetrics(displayMetrics);
			float density = context.Resources.DisplayMetrics.Density;
			// E.g. a display 1080 px wide at density 2.625 yields about 411.4 dp.
			return displayMetrics.WidthPixels / density;
		}

		public static float GetScreenHeightDp()
		{
			var context = Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
			var resources = context.Resources;
			var wm = context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
			var display = wm.DefaultDisplay;
			var displayMetrics = new DisplayMetrics();
			display.GetMetrics(displayMetrics);
			float density = context.Resources.DisplayMetrics.Density;
			return displayMetrics.HeightPixels / density;
		}

        public static int GetHalfScreenWidth()
        {
            var context = Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
            var resources = context.Resources;
            var wm = context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            var display = wm.DefaultDisplay;
            var displayMetrics = new DisplayMetrics();
            display.GetMetrics(displayMetrics);
            float density = resources.DisplayMetrics.Density;
            // Returns pixels, not dp, and integer division drops the remainder, so 1081 px gives
            // 540.
            return displayMetrics.WidthPixels / 2;
        }
    }
}
