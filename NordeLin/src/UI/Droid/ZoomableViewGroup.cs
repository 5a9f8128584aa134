/*
 * Pans and zooms its child views as one scene. The children are drawn through the gesture
 * detector's transformation matrix, and each touch is mapped back through the inverse matrix so
 * children are hit-tested where they appear on screen. The detector reads raw touches through the
 * intercept and touch callbacks and reports pans, overscrolls, clicks, swipes and scale changes.
 * These drive redraws, the four edge glows and the public events. Initialize must have run before
 * the properties, touch handling or drawing use the detector or the glows.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Registers the class with Java under this name, so layouts can create it by that name.
    /// </summary>
    [Register("nordelin.ui.droid.ZoomableViewGroup")]
    public class ZoomableViewGroup : FrameLayout
    {
        private static readonly string LogTag = typeof(ZoomableViewGroup).Name;

        /// <summary>
        /// Records which callback last fed the detector, so OnClick can tell an intercepted tap
        /// from one the group handles itself.
        /// </summary>
        private enum TouchMode
        {
            Intercepting,
            Processing
        }

        /// <summary>
        /// One overscroll glow per side; they are pulled by OnOverscrollDetected and painted on top
        /// of the content in Draw.
        /// </summary>
        private EdgeEffect _leftEdgeEffect, _rightEdgeEffect, _topEdgeEffect, _bottomEdgeEffect;
        private PanAndZoomGestureDetector _panAndZoomGestureDetector;
        private TouchMode _touchMode;

        /// <summary>
        /// These public delegate fields are re-raised from the detector's events, with this group
        /// as the sender.
        /// </summary>
        public EventHandler SwipeLeft;
        public EventHandler SwipeRight;
        public EventHandler<bool> ScaleChanged;

        /// <summary>
        /// Used when the runtime wraps an existing Java instance. Unlike the other constructors, it
        /// does not run Initialize.
        /// </summary>
        public ZoomableViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ZoomableViewGroup(Context ctx) : base(ctx)
        {
            Initialize();
        }

        public ZoomableViewGroup(Context ctx, IAttributeSet attrs) : base(ctx, attrs)
        {
            Initialize();
        }

        public ZoomableViewGroup(Context ctx, IAttributeSet attrs, int defStyleAttr) : base(ctx, attrs, defStyleAttr)
        {
            Initialize();
        }

        public ZoomableViewGroup(Context ctx, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : 
            base(ctx, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }

        /// <summary>
        /// Write-only property; the colour is applied to all four edges at once.
        /// </summary>
        public Color EdgeEffectColor
        {
            set
            {
                _topEdgeEffect.SetCompatColor(value);
                _bottomEdgeEffect.SetCompatColor(value);
                _leftEdgeEffect.SetCompatColor(value);
                _rightEdgeEffect.SetCompatColor(value);
            }
        }

        /// <summary>
        /// Scale and its limits are stored in the detector; any clamping happens there.
        /// </summary>
        public float Scale
        {
            get { return _panAndZoomGestureDetector.Scale; }
            set { _panAndZoomGestureDetector.Scale = value; }
        }

        public float MinScale
        {
            get { return _panAndZoomGestureDetector.MinScale; }
            set { _panAndZoomGestureDetector.MinScale = value; }
        }

        public float MaxScale
        {
            get { return _panAndZoomGestureDetector.MaxScale; }
            set { _panAndZoomGestureDetector.MaxScale = value; }
        }

        private void Initialize()
        {
            // Without this call the view would skip its own Draw pass, and the edge glows would
            // never be painted.
            SetWillNotDraw(false);
            InitializeEdgeEffects();
            InitializeGestureDetector();
        }

        private void InitializeEdgeEffects()
        {
            _leftEdgeEffect = new EdgeEffect(Context);
            _rightEdgeEffect = new EdgeEffect(Context);
            _topEdgeEffect = new EdgeEffect(Context);
            _bottomEdgeEffect = new EdgeEffect(Context);
        }

        private void InitializeGestureDetector()
        {
            _panAndZoomGestureDetector = new PanAndZoomGestureDetector(Context);
            _panAndZoomGestureDetector.OverscrollDetected += OnOverscrollDetected;
            _panAndZoomGestureDetector.TransformationUpdated += OnMatrixUpdated;
            _panAndZoomGestureDetector.Click += OnClick;
            _panAndZoomGestureDetector.SwipeLeft += OnSwipeLeft;
            _panAndZoomGestureDetector.SwipeRight += OnSwipeRight;
            _panAndZoomGestureDetector.ScaleChanged += OnScaleChanged;
        }

        /// <summary>
        /// Turning the group on or off also turns zooming on or off in the detector.
        /// </summary>
        public override bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                _panAndZoomGestureDetector.IsZoomEnabled = value;
            }
        }

        public override bool OnInterceptTouchEvent(MotionEvent e)
        {
            if (Enabled)
            {
                _touchMode = TouchMode.Intercepting;
                TryProcessTouchEvent(e);
                // Returns true only while the detector reports a gesture in progress. The rest of
                // the gesture then goes to OnTouchEvent instead of the children.
                return _panAndZoomGestureDetector.IsInProgress;
            }
            return false;
        }
        
        public override bool OnTouchEvent(MotionEvent e)
        {
            _touchMode = TouchMode.Processing;
            
            // While the detector consumes the gesture, the parent is asked not to intercept, so a
            // scrolling ancestor cannot take over a pan. Otherwise the parent is released and the
            // FrameLayout handles the event as usual.
            if (TryProcessTouchEvent(e))
            {
                Parent.RequestDisallowInterceptTouchEvent(true);
                return true;
            }
            else
            {
                Parent.RequestDisallowInterceptTouchEvent(false);
                return base.OnTouchEvent(e);
            }
        }

        private bool TryProcessTouchEvent(MotionEvent e)
        {
            // The event reaching here was already mapped by the inverse matrix in
            // DispatchTouchEvent. Applying Transformation restores the group's own coordinates for
            // the detector. The inverse is applied again afterwards, so later handlers still get
            // content coordinates.
            e.Transform(_panAndZoomGestureDetector.Transformation);
            var result = _panAndZoomGestureDetector.OnTouchEvent(e);
            e.Transform(_panAndZoomGestureDetector.TransformationInverse);
            return result;
        }

        private void OnOverscrollDetected(object sender, PanAndZoomGestureDetector.OverscrollDirection direction,
            float deltaDistance, float displacement)
        {
            EdgeEffect target;

            // Any direction other than Left, Right or Top pulls the bottom glow.
            if (direction == PanAndZoomGestureDetector.OverscrollDirection.Left)
                target = _leftEdgeEffect;
            else if (direction == PanAndZoomGestureDetector.OverscrollDirection.Right)
                target = _rightEdgeEffect;
            else if (direction == PanAndZoomGestureDetector.OverscrollDirection.Top)
                target = _topEdgeEffect;
            else
                target = _bottomEdgeEffect;
            
            target.OnPullCompat(deltaDistance, displacement);
        }

        private void OnMatrixUpdated(object sender, EventArgs e)
        {
            // Triggers a redraw, so DispatchDraw applies the new matrix.
            Invalidate();
        }

        private bool OnClick(object sender)
        {
            // Fires only during the group's own touch handling, not while intercepting, and
            // returns whether PerformClick handled the click.
            return _touchMode == TouchMode.Processing && PerformClick();
        }

        private void OnSwipeLeft(object sender, EventArgs e)
        {
            SwipeLeft?.Invoke(this, e);
        }

        private void OnSwipeRight(object sender, EventArgs e)
        {
            SwipeRight?.Invoke(this, e);
        }

        private void OnScaleChanged(object sender, bool isScaling)
        {
            ScaleChanged?.Invoke(this, isScaling);
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            // Children are drawn through Transformation, so a screen point maps back to them
            // through its inverse. For example, with a pure scale of 2, a touch at (100, 50)
            // reaches the children as (50, 25).
            e.Transform(_panAndZoomGestureDetector.TransformationInverse);
            return base.DispatchTouchEvent(e);
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            canvas.Concat(_panAndZoomGestureDetector.Transformation);
            base.DispatchDraw(canvas);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            // The detector needs the view size to work out pan bounds and overscroll.
            _panAndZoomGestureDetector.WidthOfView = w;
            _panAndZoomGestureDetector.HeightOfView = h;
        }

        public override void Draw(Canvas canvas)
        {
            // The glows are drawn after base.Draw, so they sit above the content.
            base.Draw(canvas);

            var needsInvalidate = false;
            
            if (!_topEdgeEffect.IsFinished)
            {
                _topEdgeEffect.SetSize(Width, Height);
                needsInvalidate |= _topEdgeEffect.Draw(canvas);
            }
            if (!_bottomEdgeEffect.IsFinished)
            {
                // Each glow draws along the top edge. Turning the canvas 180 degrees and
                // translating by (-Width, -Height) puts that edge on the bottom of the view.
                var restoreCount = canvas.Save();
                canvas.Rotate(180);
                canvas.Translate(-Width, -Height);
                _bottomEdgeEffect.SetSize(Width, Height);
                needsInvalidate |= _bottomEdgeEffect.Draw(canvas);
                canvas.RestoreToCount(restoreCount);
            }
            if (!_leftEdgeEffect.IsFinished)
            {
                canvas.Save();
                // After a 270-degree turn the top edge lies along the left side. The glow's width
                // therefore runs along the view height, which is why the size is given as (Height,
                // Width).
                canvas.Rotate(270);
                canvas.Translate(-Height, 0);
                _leftEdgeEffect.SetSize(Height, Width);
                needsInvalidate |= _leftEdgeEffect.Draw(canvas);
                canvas.Restore();
            }
            if (!_rightEdgeEffect.IsFinished)
            {
                var restoreCount = canvas.Save();
                // A 90-degree turn followed by a translation of (0, -Width) puts the top edge on
                // the right side.
                canvas.Rotate(90);
                canvas.Translate(0, -Width);
                _rightEdgeEffect.SetSize(Height, Width);
                needsInvalidate |= _rightEdgeEffect.Draw(canvas);
                canvas.RestoreToCount(restoreCount);
            }
            // Any glow whose Draw returned true is still animating, so another frame is requested.
            if (needsInvalidate)
                Invalidate();
        }
    }
}
