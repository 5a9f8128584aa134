/*
 * Reports list scrolling to callers: on every scroll-state change it fires the general callback,
 * then signals down or up depending on whether the top row has left view.
 */
using System;
using Android.Runtime;
using Android.Widget;

namespace NordeLin.UI.Droid
{
	public static class AbsListViewExtensionMethods
	{
		public static void EnableFullScreenMode(this AbsListView listView, Action onScrollEvent, Action onScrollUpEvent, Action onScrollDownEvent)
		{
			listView.ScrollStateChanged += (sender, e) =>
			{
				int firstVisiblePosition = e.View.FirstVisiblePosition;

				onScrollEvent?.Invoke();

				// Position 1 or more means the first row is scrolled off; exactly 0 means the list
				// is at its top.
				if (firstVisiblePosition >= 1)
				{
					onScrollDownEvent?.Invoke();
				}
				else if (firstVisiblePosition == 0)
				{
					onScrollUpEvent?.Invoke();
				}
			};

			listView.Scroll += (s, e) =>
			{
			};
		}
	}
}
