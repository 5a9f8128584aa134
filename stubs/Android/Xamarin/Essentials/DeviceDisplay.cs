// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Xamarin.Essentials
{
    public readonly partial struct DisplayInfo
    {
        public DisplayInfo(double height) { Height = height; }
        public double Height { get; }
    }

    public static partial class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo
        {
            get
            {
                var m = Android.Host.AndroidDevice.Current?.Resources.DisplayMetrics ?? new Android.Util.DisplayMetrics();
                return new DisplayInfo(m.HeightPixels);
            }
        }
    }
}
