/*
 * Extension methods that show or hide the soft keyboard for a view. They get the input method
 * manager from the application context, which is resolved through MvvmCross, and they ignore null
 * views.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;

namespace NordeLin.UI.Droid
{
    public static class ViewExtensionMethods
    {
        public static void OpenSoftKeyboard(this View view)
        {
            if (view != null)
            {
                GetInputMethodManager().ShowSoftInput(view, 0);
            }
        }

        public static void CloseSoftKeyboard(this View view)
        {
            if (view != null)
            {
                // Hiding works through the view's window token and passes no extra flags.
                GetInputMethodManager().HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
            }
        }

        private static InputMethodManager GetInputMethodManager()
        {
            // The manager is resolved again on every call rather than cached.
            return (InputMethodManager) Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext.GetSystemService(Context.InputMethodService);
        }

    }
}
