/*
 * Sets up drag-to-reorder for a RecyclerView: a long press picks up a row, moves between rows of
 * the same view type go to the adapter, and two events report when a drag starts and when the row
 * is released. Swipe directions are declared in the movement flags, but IsItemViewSwipeEnabled
 * turns swiping off, so OnSwiped is left empty.
 */
using System;
using AndroidX.RecyclerView.Widget;

namespace NordeLin.UI.Droid
{
    public class SimpleItemTouchHelperCallback : ItemTouchHelper.Callback
    {
        private readonly IItemTouchHelperAdapter mAdapter;

        public SimpleItemTouchHelperCallback(IItemTouchHelperAdapter adapter)
        {
            mAdapter = adapter;
        }

        public override bool IsLongPressDragEnabled => true;

        public override bool IsItemViewSwipeEnabled => false;

        public event EventHandler StopDraggingItemCallback;
        public event EventHandler StartDraggingItemCallBack;
        public override int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) =>
       MakeMovementFlags(ItemTouchHelper.Up | ItemTouchHelper.Down, ItemTouchHelper.Start | ItemTouchHelper.End);

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder source, RecyclerView.ViewHolder target)
        {
            // Rows of different view types never swap; false leaves the dragged row where it is
            // and the adapter is not called.
            if (source.ItemViewType != target.ItemViewType)
            {
                return false;
            }

            // Notify the adapter of the move
            mAdapter.OnItemMove(source.AdapterPosition, target.AdapterPosition);
            return true;
        }

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {

        }

        public override void OnSelectedChanged(RecyclerView.ViewHolder viewHolder, int actionState)
        {
            base.OnSelectedChanged(viewHolder, actionState);
            // Only a drag starting selects a row; a drag ending comes with the idle state.
            if (actionState == ItemTouchHelper.ActionStateDrag)
                StartDraggingItemCallBack?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs once the touch on a row is over, so listeners hear the stop before the base class
        /// resets the row's view.
        /// </summary>
        public override void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            StopDraggingItemCallback?.Invoke(this, EventArgs.Empty);
            base.ClearView(recyclerView, viewHolder);
        }
    }
}
