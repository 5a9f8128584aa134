/*
 * View pager whose height follows its first child instead of the space offered to it. After the
 * normal measure pass it measures child 0 with the same specs. It then replaces the measured
 * height with one derived from that child and keeps the width from the base pass.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace NordeLin.UI.Droid
{
    [Register("nordelin.ui.droid.WrapContentHeightViewPager")]
    public class WrapContentHeightViewPager : BindableViewPager
    {
        public WrapContentHeightViewPager(Context context, IAttributeSet attrs) : this(context, attrs, new MvxBindablePagerAdapter(context))
        {
        }

        public WrapContentHeightViewPager(Context context, IAttributeSet attrs, MvxBindablePagerAdapter adapter) : base(context, attrs)
        {
        }

        /// <summary>
        /// Constructor used by the Xamarin runtime when it wraps an existing Java instance.
        /// </summary>
        protected WrapContentHeightViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            // Only the child at index 0 counts; other pages do not affect the pager's height.
            var view = GetChildAt(0);
            if (view != null)
            {
                view.Measure(widthMeasureSpec, heightMeasureSpec);
            }

            base.SetMeasuredDimension(MeasuredWidth, MeasureHeight(heightMeasureSpec, view));
        }

        /// <summary>
        /// An exact spec wins outright. Otherwise the child's measured height is used, capped by
        /// the spec size under AtMost. For example, AtMost 400 gives 250 for a child 250 high and
        /// 400 for one 600 high. With no child the result is 0.
        /// </summary>
        private int MeasureHeight(int measureSpec, View view)
        {
            int result = 0;
            var specMode = MeasureSpec.GetMode(measureSpec);
            var specSize = MeasureSpec.GetSize(measureSpec);

            if (specMode == MeasureSpecMode.Exactly)
            {
                result = specSize;
            }
            else
            {
                if (view != null)
                {
                    result = view.MeasuredHeight;
                }
                if (specMode == MeasureSpecMode.AtMost)
                {
                    result = Math.Min(result, specSize);
                }
            }

            return result;
        }
    }
}
