// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0,
    }

    /// <summary>Keeps which view the soft keyboard was last shown for.</summary>
    public sealed partial class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager() { }
        public View ShownFor { get; private set; }
        public bool ShowSoftInput(View view, int flags) { ShownFor = view; return true; }
        public bool HideSoftInputFromWindow(OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            var shown = ShownFor != null;
            ShownFor = null;
            return shown;
        }
    }
}
