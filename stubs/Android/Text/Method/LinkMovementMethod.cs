// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Runtime;

namespace Android.Text.Method
{
    public partial interface IMovementMethod : IJavaObject { }

    public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}
