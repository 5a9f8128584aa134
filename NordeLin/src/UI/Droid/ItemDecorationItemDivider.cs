/*
 * Draws a divider drawable under each visible RecyclerView row, across the list's width inside its
 * padding. The divider comes from the context-and-resource constructor; OnDrawOver paints it above
 * the rows, while OnDraw draws nothing.
 */
using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace NordeLin.UI.Droid
{
	public class ItemDecorationItemDivider : RecyclerView.ItemDecoration
	{
		private Drawable mDivider;
		private int[] attributes = new int[] { Android.Resource.Attribute.ListDivider };


		public ItemDecorationItemDivider()
		{
		}


		public ItemDecorationItemDivider(Context context, int drawableResource)
		{
			mDivider = context.Resources.GetDrawable(drawableResource);
		}
			
		public override void OnDraw(Canvas c, RecyclerView parent, RecyclerView.State state)
		{
		}

		public override void OnDrawOver(Canvas c, RecyclerView parent, RecyclerView.State state)
		{
			int left = parent.PaddingLeft;
			int right = parent.Width - parent.PaddingRight;

			int childCount = parent.ChildCount;
			for (int i = 0; i < childCount; i++)
			{
				View child = parent.GetChildAt(i);

				RecyclerView.LayoutParams parameters = child.LayoutParameters
				   .JavaCast<RecyclerView.LayoutParams>();

				// The divider starts below the child's bottom margin: for example, bottom 200 and
				// margin 8 give top 208, and an intrinsic height of 2 gives bottom 210.
				int top = child.Bottom + parameters.BottomMargin;
				int bottom = top + mDivider.IntrinsicHeight;

				mDivider.SetBounds(left, top, right, bottom);
				mDivider.Draw(c);
			}
		}
	}
}
