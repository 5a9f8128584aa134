/*
 * Places each child across the full width inside the horizontal padding, at a top offset and
 * height that are fractions of this view's measured height. OnMeasure sizes each child exactly to
 * its fraction, and OnLayout then positions it using the same fractions.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace NordeLin.UI.Droid
{
	[Register("nordelin.ui.droid.PercentBasedLayout")]
	public class PercentBasedLayout : ViewGroup
	{
		public PercentBasedLayout(Context ctx) : base(ctx) {}
		public PercentBasedLayout (Context context, IAttributeSet attrs): base(context, attrs) { }


	    protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
	    {
	        // The base call sets MeasuredWidth and MeasuredHeight first, and the loop reads both,
	        // so it must run before the loop.
	        base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

	        var count = ChildCount;
	        for (int i = 0; i < count; i++)
	        {
	            var child = GetChildAt(i);
	            // Each child is measured at the height OnLayout gives it.
	            var lp = child.LayoutParameters as LayoutParams;
	            // For a height of 800 and a HeightInPercent of 0.25, the child gets exactly 200.
	            // Without these params the factor is 1, which gives full height.
	            MeasureChild(child, MeasureSpec.MakeMeasureSpec(MeasuredWidth, MeasureSpecMode.Exactly),
	                         MeasureSpec.MakeMeasureSpec((int)Math.Round(MeasuredHeight * (lp?.HeightInPercent ?? 1)), MeasureSpecMode.Exactly)
	                        );
	        }
	    }

	    protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
	    {
	        var count = ChildCount;
	        var paddingLeft = this.PaddingLeft;
	        // The right edge is relative to this view, because Layout takes coordinates in the
	        // parent's space.
	        var childRight = right - left - this.PaddingRight;

	        for (int i = 0; i < count; i++)
	        {
	            var child = GetChildAt(i);

	            if (child.Visibility == ViewStates.Gone) continue;

	            var lp = child.LayoutParameters as LayoutParams;
	            // Children without these params are measured but never positioned.
	            if (lp != null)
	            {
	                var childWidth = child.MeasuredWidth;

	                // The top ignores top padding, and children may overlap. For example, 0.5 of
	                // 800 gives 400.
	                var childTop = (int)Math.Round(MeasuredHeight * lp.YPositionInPercent);
	                var calculatedHeight = (int)Math.Round(MeasuredHeight * lp.HeightInPercent);

	                child.Layout( paddingLeft, childTop, childRight, childTop + calculatedHeight);
	            }
	        }
	    }

	    /// <summary>
	    /// Both values are fractions (0.5 means half), not 0 to 100.
	    /// </summary>
	    public class LayoutParams : ViewGroup.LayoutParams
	    {
	        public LayoutParams(int width, int height, float yPositionInPercent, float heightInPercent) :
	            base(width, height)
	        {
	            YPositionInPercent = yPositionInPercent;
	            HeightInPercent = heightInPercent;
	        }

	        public float YPositionInPercent
	        {
	            get; private set;
	        }
	        public float HeightInPercent
	        {
	            get; private set;
	        }
	    }
	}




}
