// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.SwipeRefreshLayout.Widget
{
    [Register("androidx/swiperefreshlayout/widget/SwipeRefreshLayout")]
    public partial class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool Refreshing { get; set; }
        /// <summary>
        /// Always false here; AndroidX asks whether the target child can scroll up.
        /// </summary>
        public virtual bool CanChildScrollUp() => false;
        public virtual bool OnStartNestedScroll(View child, View target, [GeneratedEnum] ScrollAxis nestedScrollAxes) => Enabled && nestedScrollAxes.HasFlag(ScrollAxis.Vertical);
    }
}
