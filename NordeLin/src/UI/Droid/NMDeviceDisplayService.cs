/*
 * Reads and sets screen brightness on the window of the current top activity, resolved through
 * MvvmCross on each access.
 */
using Android.App;
using Android.Views;
using NordeLin.Core;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using MvvmCross.Platform.Droid.Platform;

namespace NordeLin.UI.Droid
{
    public class NMDeviceDisplayService : INMDeviceDisplayService
    {
        public float Brightness
        {
            get
            {
                Activity activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                // With no top activity it reports 1, full brightness. Otherwise it reports the
                // window's override value, where a negative value means no override is set.
                return (activity != null) ? activity.Window.Attributes.ScreenBrightness : 1F;
            }
            set
            {
                Activity activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                if (activity != null)
                {
                    WindowManagerLayoutParams attributes = activity.Window.Attributes;
                    attributes.ScreenBrightness = value;
                    // The attributes must be assigned back to the window for the new brightness to
                    // take effect. Without a top activity the setter does nothing.
                    activity.Window.Attributes = attributes;
                }
            }
        }
    }
}
