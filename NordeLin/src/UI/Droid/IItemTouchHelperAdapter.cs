using System.Linq;

namespace NordeLin.UI.Droid
{
	/// <summary>
	/// Interface to listen for a move or dismissal event from a <see cref="ItemTouchHelper.CallBack"/>.
	/// </summary>
	public interface IItemTouchHelperAdapter
	{ 
		/// <summary>
		/// Called when an item has been dragged far enough to trigger a move. This is called every time
		/// an item is shifted, and not at the end of a "drop" event. </summary>
		/// <para>
		/// <see cref="ItemTouchHelper"/>
		/// </para>
		bool OnItemMove(int fromPosition, int toPosition);

		/// <summary>
		/// Called when an item has been dismissed by a swipe.
		/// 
		/// </summary>
		/// <para>
		/// <see cref="ItemTouchHelper"/>
		/// </para>
		void OnItemDismiss(int position);
	}
}
