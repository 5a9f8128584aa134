/*
 * Gives a FrameLayout a fixed height in landscape: the main display's height in pixels, with the
 * width pinned to the size the parent offered. In portrait it passes the parent's measure specs
 * through unchanged, so wrap_content behaves as usual. The Register name lets layout XML refer to
 * the class by that Java name.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using NLog;
using Xamarin.Essentials;
using static Android.Graphics.Paint;
using static Android.Widget.FrameLayout;

namespace NordeLin.UI.Droid
{
    [Register("nordelin.ui.droid.WrapContentInPortraitButUseScreenHeightInLandscapeFrameLayout")]
    public class WrapContentInPortraitButUseScreenHeightInLandscapeFrameLayout : FrameLayout
    {

        /// <summary>
        /// Called by the Xamarin.Android runtime when it wraps an existing Java instance of this
        /// view.
        /// </summary>
        public WrapContentInPortraitButUseScreenHeightInLandscapeFrameLayout(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public WrapContentInPortraitButUseScreenHeightInLandscapeFrameLayout(Context context) : base(context)
        {
        }

        /// <summary>
        /// Used when the view is inflated from layout XML.
        /// </summary>
        public WrapContentInPortraitButUseScreenHeightInLandscapeFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WrapContentInPortraitButUseScreenHeightInLandscapeFrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int widthSize = MeasureSpec.GetSize(widthMeasureSpec);
            MeasureSpecMode widthMode = MeasureSpec.GetMode(widthMeasureSpec);
            int heightSize = MeasureSpec.GetSize(heightMeasureSpec);
            MeasureSpecMode heightMode = MeasureSpec.GetMode(heightMeasureSpec);
            // The orientation is checked on every measure pass, so remeasuring after a rotation
            // switches the behaviour.
            if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape)
            {
                DisplayInfo mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
                int height = (int)mainDisplayInfo.Height;
                // Exactly on both axes overrides the parent's modes; a display reporting a height
                // of 1080 gives an exact 1080-pixel height, even if the parent offered less.
                base.OnMeasure(MeasureSpec.MakeMeasureSpec(widthSize, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
                return;
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}
