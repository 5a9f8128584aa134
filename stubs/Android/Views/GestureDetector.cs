// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    /// <summary>Android's default touch slop and fling velocities (dp), scaled by the context's density.</summary>
    public partial class ViewConfiguration : Java.Lang.Object
    {
        readonly float _density;

        ViewConfiguration(float density) { _density = density; }

        /// <summary>
        /// A null context gives density 1 here, so the slop and fling limits are unscaled, whereas
        /// Android's ViewConfiguration.get needs a context.
        /// </summary>
        public static ViewConfiguration Get(Context context) => new ViewConfiguration(context?.Resources?.DisplayMetrics?.Density ?? 1f);

        public int ScaledTouchSlop => (int)(8 * _density + 0.5f);
        public int ScaledMinimumFlingVelocity => (int)(50 * _density + 0.5f);
        public int ScaledMaximumFlingVelocity => (int)(8000 * _density + 0.5f);
    }

    /// <summary>Velocity of the first pointer over the last 100 ms of movement.</summary>
    public sealed partial class VelocityTracker : Java.Lang.Object
    {
        readonly List<(long Time, float X, float Y)> _samples = new List<(long, float, float)>();

        VelocityTracker() { }

        public static VelocityTracker Obtain() => new VelocityTracker();

        public float XVelocity { get; private set; }
        public float YVelocity { get; private set; }

        public void AddMovement(MotionEvent e)
        {
            // Only the first pointer's position is kept, and a Down clears the history, whereas
            // Android tracks each pointer separately.
            if (e.ActionMasked == MotionEventActions.Down) _samples.Clear();
            _samples.Add((e.EventTime, e.X, e.Y));
        }

        public void ComputeCurrentVelocity(int units, float maxVelocity)
        {
            XVelocity = YVelocity = 0;
            if (_samples.Count < 2) return;
            var last = _samples[_samples.Count - 1];
            // Velocity is a straight difference between the newest sample and the latest one at
            // least 100 ms older, or the first sample, whereas Android fits a least-squares curve.
            // For example, x=0 at 0 ms, 30 at 50 ms and 100 at 120 ms with units 1000 pick the 0
            // ms sample and give 100*1000/120 ≈ 833.
            var first = _samples.FindLast(s => last.Time - s.Time >= 100 || s == _samples[0]);
            if (last.Time <= first.Time) return;
            XVelocity = Math.Clamp((last.X - first.X) * units / (last.Time - first.Time), -maxVelocity, maxVelocity);
            YVelocity = Math.Clamp((last.Y - first.Y) * units / (last.Time - first.Time), -maxVelocity, maxVelocity);
        }

        public void Clear() => _samples.Clear();
        public void Recycle() => _samples.Clear();
    }

    /// <summary>
    /// Android's detector without the timed parts (long press, show press, double tap): OnDown at a press,
    /// OnScroll once the focus has moved past the touch slop (the distance since the last scroll, old minus new),
    /// OnSingleTapUp at a release that never left the slop, OnFling at a release faster than the minimum velocity.
    /// </summary>
    public partial class GestureDetector : Java.Lang.Object
    {
        readonly IOnGestureListener _listener;
        readonly float _touchSlopSquare, _minFling, _maxFling;
        readonly VelocityTracker _velocity = VelocityTracker.Obtain();
        MotionEvent _downEvent;
        float _downFocusX, _downFocusY, _lastFocusX, _lastFocusY;
        bool _alwaysInTapRegion;

        public GestureDetector(IOnGestureListener listener) : this(null, listener) { }

        public GestureDetector(Context context, IOnGestureListener listener)
        {
            _listener = listener;
            var configuration = ViewConfiguration.Get(context);
            _touchSlopSquare = configuration.ScaledTouchSlop * configuration.ScaledTouchSlop;
            _minFling = configuration.ScaledMinimumFlingVelocity;
            _maxFling = configuration.ScaledMaximumFlingVelocity;
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            var action = e.ActionMasked;
            _velocity.AddMovement(e);
            var (focusX, focusY, _, _) = Focus(e);
            var handled = false;

            switch (action)
            {
                case MotionEventActions.PointerDown:
                case MotionEventActions.PointerUp:
                    _downFocusX = _lastFocusX = focusX;
                    _downFocusY = _lastFocusY = focusY;
                    _alwaysInTapRegion = false;
                    break;
                case MotionEventActions.Down:
                    _downFocusX = _lastFocusX = focusX;
                    _downFocusY = _lastFocusY = focusY;
                    _downEvent = MotionEvent.Obtain(e);
                    _alwaysInTapRegion = true;
                    handled = _listener.OnDown(e);
                    break;
                case MotionEventActions.Move:
                    var scrollX = _lastFocusX - focusX;
                    var scrollY = _lastFocusY - focusY;
                    if (_alwaysInTapRegion)
                    {
                        var dx = focusX - _downFocusX;
                        var dy = focusY - _downFocusY;
                        if (dx * dx + dy * dy > _touchSlopSquare)
                        {
                            handled = _listener.OnScroll(_downEvent, e, scrollX, scrollY);
                            _lastFocusX = focusX;
                            _lastFocusY = focusY;
                            _alwaysInTapRegion = false;
                        }
                    }
                    else if (Math.Abs(scrollX) >= 1 || Math.Abs(scrollY) >= 1)
                    {
                        handled = _listener.OnScroll(_downEvent, e, scrollX, scrollY);
                        _lastFocusX = focusX;
                        _lastFocusY = focusY;
                    }
                    break;
                case MotionEventActions.Up:
                    if (_alwaysInTapRegion)
                        handled = _listener.OnSingleTapUp(e);
                    else
                    {
                        _velocity.ComputeCurrentVelocity(1000, _maxFling);
                        if (Math.Abs(_velocity.YVelocity) > _minFling || Math.Abs(_velocity.XVelocity) > _minFling)
                            handled = _listener.OnFling(_downEvent, e, _velocity.XVelocity, _velocity.YVelocity);
                    }
                    _velocity.Clear();
                    break;
                case MotionEventActions.Cancel:
                    _alwaysInTapRegion = false;
                    _velocity.Clear();
                    break;
            }
            return handled;
        }

        /// <summary>The mean position of the pointers that stay down (one going up is left out), their number and the one left out (-1: none).</summary>
        internal static (float X, float Y, int Count, int Skip) Focus(MotionEvent e)
        {
            var skip = e.ActionMasked == MotionEventActions.PointerUp ? e.ActionIndex : -1;
            float sumX = 0, sumY = 0;
            for (int i = 0; i < e.PointerCount; i++)
                if (i != skip) { sumX += e.GetX(i); sumY += e.GetY(i); }
            var count = skip < 0 ? e.PointerCount : e.PointerCount - 1;
            return (sumX / count, sumY / count, count, skip);
        }

        public partial interface IOnGestureListener : IJavaObject
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }
    }

    /// <summary>
    /// Android's pinch detector: the span is twice the pointers' mean distance from their focus; scaling begins
    /// once the span has moved more than twice the touch slop from its start, and each move then reports
    /// ScaleFactor = span / previous span. A pointer going down or up ends the scale and starts a new span.
    /// </summary>
    public partial class ScaleGestureDetector : Java.Lang.Object
    {
        readonly IOnScaleGestureListener _listener;
        readonly float _spanSlop;
        float _initialSpan, _prevSpan, _currSpan;

        public ScaleGestureDetector(Context context, IOnScaleGestureListener listener)
        {
            _listener = listener;
            _spanSlop = ViewConfiguration.Get(context).ScaledTouchSlop * 2;
        }

        public bool IsInProgress { get; private set; }
        public float FocusX { get; private set; }
        public float FocusY { get; private set; }
        public float ScaleFactor => _prevSpan > 0 ? _currSpan / _prevSpan : 1f;

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            var action = e.ActionMasked;
            var streamComplete = action == MotionEventActions.Up || action == MotionEventActions.Cancel;
            if (action == MotionEventActions.Down || streamComplete)
            {
                if (IsInProgress)
                {
                    _listener.OnScaleEnd(this);
                    IsInProgress = false;
                }
                _initialSpan = 0;
                if (streamComplete) return true;
            }

            var configChanged = action == MotionEventActions.Down || action == MotionEventActions.PointerUp || action == MotionEventActions.PointerDown;
            var (focusX, focusY, count, skip) = GestureDetector.Focus(e);
            float devX = 0, devY = 0;
            for (int i = 0; i < e.PointerCount; i++)
                if (i != skip) { devX += Math.Abs(e.GetX(i) - focusX); devY += Math.Abs(e.GetY(i) - focusY); }
            var span = (float)Math.Sqrt(Math.Pow(devX / count * 2, 2) + Math.Pow(devY / count * 2, 2));

            var wasInProgress = IsInProgress;
            FocusX = focusX;
            FocusY = focusY;
            if (IsInProgress && (span <= 0 || configChanged))
            {
                _listener.OnScaleEnd(this);
                IsInProgress = false;
                _initialSpan = span;
            }
            if (configChanged)
                _initialSpan = _prevSpan = _currSpan = span;
            // Scaling may begin at any positive span, whereas Android also requires the span to
            // reach its minimum scaling span.
            if (!IsInProgress && span > 0 && (wasInProgress || Math.Abs(span - _initialSpan) > _spanSlop))
            {
                _prevSpan = _currSpan = span;
                IsInProgress = _listener.OnScaleBegin(this);
            }
            if (action == MotionEventActions.Move)
            {
                _currSpan = span;
                var updatePrev = true;
                if (IsInProgress) updatePrev = _listener.OnScale(this);
                if (updatePrev) _prevSpan = _currSpan;
            }
            return true;
        }

        public partial interface IOnScaleGestureListener : IJavaObject
        {
            bool OnScale(ScaleGestureDetector detector);
            bool OnScaleBegin(ScaleGestureDetector detector);
            void OnScaleEnd(ScaleGestureDetector detector);
        }
    }
}
