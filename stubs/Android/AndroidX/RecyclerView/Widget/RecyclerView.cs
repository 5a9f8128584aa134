// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    /// <summary>A group whose children are its rows, laid out by nothing.</summary>
    [Register("androidx/recyclerview/widget/RecyclerView")]
    public partial class RecyclerView : ViewGroup
    {
        LayoutManager _layout;

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Creates and keeps a manager on first call; AndroidX gives null until a layout manager
        /// has been set.
        /// </summary>
        public LayoutManager GetLayoutManager() => _layout ??= new LayoutManager(this);
        /// <summary>
        /// Gives the child's index among the views here; AndroidX gives the item's position in the
        /// adapter.
        /// </summary>
        public int GetChildAdapterPosition(View child) => IndexOfChild(child);

        public partial class LayoutManager : Java.Lang.Object
        {
            readonly RecyclerView _owner;
            internal LayoutManager(RecyclerView owner) { _owner = owner; }
            public int ChildCount => _owner.ChildCount;
            public View GetChildAt(int index) => _owner.GetChildAt(index);
            public virtual bool CanScrollVertically() => true;
        }

        public partial class State : Java.Lang.Object { }

        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }

        public abstract partial class ItemDecoration : Java.Lang.Object
        {
            public virtual void OnDraw(Canvas c, RecyclerView parent, State state) { }
            public virtual void OnDrawOver(Canvas c, RecyclerView parent, State state) { }
        }

        public abstract partial class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
        }

        public abstract partial class ViewHolder : Java.Lang.Object
        {
            public View ItemView { get; }
            public int ItemViewType { get; internal set; }
            public int AdapterPosition => (ItemView.Parent as RecyclerView)?.IndexOfChild(ItemView) ?? -1;
        }
    }

    public partial class OrientationHelper : Java.Lang.Object
    {
        readonly bool _vertical;

        OrientationHelper(bool vertical) { _vertical = vertical; }

        public static OrientationHelper CreateVerticalHelper(RecyclerView.LayoutManager layoutManager) => new OrientationHelper(true);
        public static OrientationHelper CreateHorizontalHelper(RecyclerView.LayoutManager layoutManager) => new OrientationHelper(false);

        /// <summary>
        /// Fixed here, with padding and the helper's layout manager ignored; AndroidX reads the
        /// layout manager's padding and size.
        /// </summary>
        public int StartAfterPadding => 0;
        public int EndAfterPadding => int.MaxValue;
        public int GetDecoratedStart(View view) => _vertical ? view.Top : view.Left;
        public int GetDecoratedEnd(View view) => _vertical ? view.Bottom : view.Right;
    }

    public partial class ItemTouchHelper : Java.Lang.Object
    {
        public const int Up = 1, Down = 2, Start = 16, End = 32, ActionStateDrag = 2;

        public abstract partial class Callback : Java.Lang.Object
        {
            public virtual bool IsLongPressDragEnabled => true;
            public virtual bool IsItemViewSwipeEnabled => true;
            public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);
            public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);
            public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);
            public virtual void OnSelectedChanged(RecyclerView.ViewHolder viewHolder, int actionState) { }
            public virtual void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) { }
            public static int MakeMovementFlags(int dragFlags, int swipeFlags) => swipeFlags << 8 | dragFlags << 16;
        }
    }
}
