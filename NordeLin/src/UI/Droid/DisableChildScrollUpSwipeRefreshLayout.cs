/*
 * A pull-to-refresh layout that, while idle, lets the pull gesture start no matter how far a child
 * has scrolled, and holds off nested scrolling while a refresh runs.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.SwipeRefreshLayout.Widget;

namespace NordeLin.UI.Droid
{
    [global::Android.Runtime.Register("nordelin.ui.droid.DisableChildScrollUpSwipeRefreshLayout")]
    public class DisableChildScrollUpSwipeRefreshLayout : SwipeRefreshLayout
    {
        public DisableChildScrollUpSwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public DisableChildScrollUpSwipeRefreshLayout(Context context) : base(context)
        {
        }

        public override bool CanChildScrollUp()
        {
            // When not refreshing this is always false, so pulling down starts a refresh even from
            // a scrolled child; the check is on this layout itself, not a child.
            return Refreshing && this.CanScrollVertically(-1);
        }

        public override bool OnStartNestedScroll(View child, View target, [global::Android.Runtime.GeneratedEnum] ScrollAxis nestedScrollAxes)
        {
            // While refreshing, nested scrolls from children are refused, so they can't drag the
            // indicator.
            return !Refreshing && base.OnStartNestedScroll(child, target, nestedScrollAxes);
        }
    }
}
