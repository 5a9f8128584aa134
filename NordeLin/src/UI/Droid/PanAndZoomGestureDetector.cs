using System;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Zoom and pan of content the size of the view: a pinch scales it within MinScale and MaxScale around the
    /// pinch's focus; a drag moves zoomed content within its borders, and what the drag asks past a border is
    /// reported as overscroll on that side; a mainly horizontal fling while not zoomed is a swipe; a tap is a
    /// click. Transformation maps content to view coordinates, TransformationInverse back.
    /// </summary>
    public class PanAndZoomGestureDetector : Java.Lang.Object, GestureDetector.IOnGestureListener, ScaleGestureDetector.IOnScaleGestureListener
    {
        public enum OverscrollDirection
        {
            Left,
            Top,
            Right,
            Bottom
        }

        public delegate void OverscrollDetectedEventHandler(object sender, OverscrollDirection direction, float deltaDistance, float displacement);
        public delegate bool ClickEventHandler(object sender);

        private readonly GestureDetector _gestureDetector;
        private readonly ScaleGestureDetector _scaleGestureDetector;
        private float _scale = 1f;
        private float _translateX;
        private float _translateY;
        private bool _isPanning;

        public PanAndZoomGestureDetector(Context context)
        {
            _gestureDetector = new GestureDetector(context, this);
            _scaleGestureDetector = new ScaleGestureDetector(context, this);
        }

        public event OverscrollDetectedEventHandler OverscrollDetected;
        public event EventHandler TransformationUpdated;
        public event ClickEventHandler Click;
        public event EventHandler SwipeLeft;
        public event EventHandler SwipeRight;
        public event EventHandler<bool> ScaleChanged;

        public float MinScale { get; set; } = 1f;
        public float MaxScale { get; set; } = 4f;
        public bool IsZoomEnabled { get; set; } = true;
        public int WidthOfView { get; set; }
        public int HeightOfView { get; set; }
        public Matrix Transformation { get; } = new Matrix();
        public Matrix TransformationInverse { get; } = new Matrix();

        /// <summary>
        /// True while a pinch or a pan of zoomed content is under way.
        /// </summary>
        public bool IsInProgress => _scaleGestureDetector.IsInProgress || _isPanning;

        /// <summary>
        /// Setting the scale zooms around the view's centre.
        /// </summary>
        public float Scale
        {
            get => _scale;
            set => ScaleAround(value, WidthOfView / 2f, HeightOfView / 2f);
        }

        public bool OnTouchEvent(MotionEvent e)
        {
            var handled = IsZoomEnabled && _scaleGestureDetector.OnTouchEvent(e) && _scaleGestureDetector.IsInProgress;
            handled |= _gestureDetector.OnTouchEvent(e);

            if (e.ActionMasked == MotionEventActions.Up || e.ActionMasked == MotionEventActions.Cancel)
            {
                _isPanning = false;
            }

            return handled;
        }

        public bool OnDown(MotionEvent e)
        {
            return true;
        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            if (!IsZoomEnabled || _scale <= 1f)
            {
                return false;
            }

            _isPanning = true;
            Translate(-distanceX, -distanceY, e2);
            return true;
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            if (_scale > 1f || Math.Abs(velocityX) <= Math.Abs(velocityY))
            {
                return false;
            }

            (velocityX < 0 ? SwipeLeft : SwipeRight)?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public bool OnSingleTapUp(MotionEvent e)
        {
            return Click?.Invoke(this) ?? false;
        }

        public void OnLongPress(MotionEvent e)
        {
        }

        public void OnShowPress(MotionEvent e)
        {
        }

        public bool OnScaleBegin(ScaleGestureDetector detector)
        {
            return IsZoomEnabled;
        }

        public bool OnScale(ScaleGestureDetector detector)
        {
            ScaleAround(_scale * detector.ScaleFactor, detector.FocusX, detector.FocusY);
            ScaleChanged?.Invoke(this, detector.IsInProgress);
            return true;
        }

        public void OnScaleEnd(ScaleGestureDetector detector)
        {
            ScaleChanged?.Invoke(this, false);
        }

        private void ScaleAround(float scale, float focusX, float focusY)
        {
            var newScale = Math.Max(MinScale, Math.Min(MaxScale, scale));

            // The content point under the focus stays under it.
            _translateX = focusX - (focusX - _translateX) * newScale / _scale;
            _translateY = focusY - (focusY - _translateY) * newScale / _scale;
            _scale = newScale;
            Translate(0, 0, null);
        }

        /// <summary>
        /// Moves the content by (dx, dy), keeping it over the whole view (or inside it while smaller). For a pan
        /// (e set), the part of the move past a border is reported as overscroll, as a share of the view's size,
        /// with the finger's place along that border.
        /// </summary>
        private void Translate(float dx, float dy, MotionEvent e)
        {
            var minX = Math.Min(0, WidthOfView - WidthOfView * _scale);
            var maxX = Math.Max(0, WidthOfView - WidthOfView * _scale);
            var minY = Math.Min(0, HeightOfView - HeightOfView * _scale);
            var maxY = Math.Max(0, HeightOfView - HeightOfView * _scale);
            var x = _translateX + dx;
            var y = _translateY + dy;

            _translateX = Math.Max(minX, Math.Min(maxX, x));
            _translateY = Math.Max(minY, Math.Min(maxY, y));

            if (e != null)
            {
                if (x > maxX)
                    OverscrollDetected?.Invoke(this, OverscrollDirection.Left, (x - maxX) / WidthOfView, e.Y / HeightOfView);
                else if (x < minX)
                    OverscrollDetected?.Invoke(this, OverscrollDirection.Right, (minX - x) / WidthOfView, 1 - e.Y / HeightOfView);

                if (y > maxY)
                    OverscrollDetected?.Invoke(this, OverscrollDirection.Top, (y - maxY) / HeightOfView, e.X / WidthOfView);
                else if (y < minY)
                    OverscrollDetected?.Invoke(this, OverscrollDirection.Bottom, (minY - y) / HeightOfView, 1 - e.X / WidthOfView);
            }

            Transformation.Reset();
            Transformation.PostScale(_scale, _scale);
            Transformation.PostTranslate(_translateX, _translateY);
            Transformation.Invert(TransformationInverse);
            TransformationUpdated?.Invoke(this, EventArgs.Empty);
        }
    }
}
