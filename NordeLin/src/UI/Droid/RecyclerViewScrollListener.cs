/*
 * Scroll listener that enables a SwipeRefreshLayout only while its RecyclerView is scrolled to the
 * very top, so pull-to-refresh cannot start mid-list. OnScrolled finds the first visible item
 * through FindFirstVisibleItemPosition, which walks the layout manager's children with
 * FindFirstVisibleChild.
 */
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Views;

namespace NordeLin.UI.Droid
{
    public class RecyclerViewScrollListener : RecyclerView.OnScrollListener
    {
        SwipeRefreshLayout swipeContainer;
        public RecyclerViewScrollListener(SwipeRefreshLayout swipeRefresh)
        {
            swipeContainer = swipeRefresh;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);
            // Top edge of child 0 in pixels; it goes negative once that row scrolls partly above
            // the list's top edge.
            var topRowVerticalPosition =
                recyclerView == null || recyclerView.ChildCount == 0 ? 0 : recyclerView.GetChildAt(0).Top;
            // Pull-to-refresh is enabled only when the first visible item is the list's first (adapter
            // position 0) and the first child's top edge is at or below the list top. Any other
            // scroll state disables it.
            swipeContainer.Enabled = FindFirstVisibleItemPosition(recyclerView) == 0 &&  topRowVerticalPosition >= 0;
        }

        /// <summary>
        /// Returns the adapter position of the first visible view,
        /// or -1 if there are no visible items.
        /// </summary>
        public int FindFirstVisibleItemPosition(RecyclerView recyclerView)
        {
            // completelyVisible is false, so the first child overlapping the padded area at all is
            // returned and acceptPartiallyVisible has no effect.
            View child = FindFirstVisibleChild(recyclerView,0, recyclerView.GetLayoutManager().ChildCount,false,true);
            if (child != null)
            {
                return recyclerView.GetChildAdapterPosition(child);
            }
            // -1 fails the == 0 check in OnScrolled, so refresh is disabled when nothing is
            // visible.
            return  - 1;
        }

        View FindFirstVisibleChild(RecyclerView recyclerView,int fromIndex, int toIndex,
                                            bool completelyVisible, bool acceptPartiallyVisible)
        {
            // The helper measures along the scroll axis, so start and end are vertical edges for
            // vertical lists and horizontal ones otherwise.
            OrientationHelper helper;
            if (recyclerView.GetLayoutManager().CanScrollVertically())
            {
                helper = OrientationHelper.CreateVerticalHelper(recyclerView.GetLayoutManager());
            }
            else
            {
                helper = OrientationHelper.CreateHorizontalHelper(recyclerView.GetLayoutManager());
            }

            int start = helper.StartAfterPadding;
            int end = helper.EndAfterPadding;
            int next = toIndex > fromIndex ? 1 : -1;
            View partiallyVisible = null;
            for (int i = fromIndex; i != toIndex; i += next)
            {
                View child = recyclerView.GetLayoutManager().GetChildAt(i);
                int childStart = helper.GetDecoratedStart(child);
                int childEnd = helper.GetDecoratedEnd(child);
                // Overlap test: with start 0 and end 1000, a child spanning 950–1100 counts, while
                // one spanning -200–0 does not because its end is not past start.
                if (childStart < end && childEnd > start)
                {
                    if (completelyVisible)
                    {
                        if (childStart >= start && childEnd <= end)
                        {
                            return child;
                        }
                        else if (acceptPartiallyVisible && partiallyVisible == null)
                        {
                            partiallyVisible = child;
                        }
                    }
                    else
                    {
                        return child;
                    }
                }
            }
            // Null when no child overlaps; otherwise the first partly visible child saved on the
            // completely-visible path.
            return partiallyVisible;
        }
    }

}
