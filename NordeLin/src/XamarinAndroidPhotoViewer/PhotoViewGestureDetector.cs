/*
 * Feeds every touch event to Android's ScaleGestureDetector for pinches, then follows one active
 * pointer itself for drags. A VelocityTracker lives from Down until Reset and measures the release
 * speed for flings. State is held between calls, so events must arrive in order from Down to Up or
 * Cancel. canZoomAndDraw is passed anew with each event, so it gates each drag step and each fling
 * as it happens.
 */
using System;
using Android.Content;
using Android.Views;

namespace XamarinAndroidPhotoViewer
{
	/// <summary>
	/// Pinches go to the listener's OnScale (through Android's ScaleGestureDetector). A finger moved past the
	/// touch slop drags: OnDrag with each move, and OnFling at a fast enough release; drags and flings are
	/// reported only while canZoomAndDraw says the image may move (or be drawn on).
	/// </summary>
	public class PhotoViewGestureDetector : Java.Lang.Object, IGestureDetector, ScaleGestureDetector.IOnScaleGestureListener
	{
		/// <summary>
		/// -1 matches no pointer, so after Reset, FindPointerIndex returns a negative index and
		/// Move events are skipped until the next Down.
		/// </summary>
		private const int InvalidPointerId = -1;

		private readonly ScaleGestureDetector _scaleDetector;
		private readonly float _touchSlop;
		private readonly float _minimumVelocity;
		private readonly float _maximumVelocity;
		private IOnGestureListener _listener;
		private VelocityTracker _velocityTracker;
		private int _activePointerId = InvalidPointerId;
		private float _lastTouchX, _lastTouchY;
		private bool _isDragging;

		public PhotoViewGestureDetector(Context context)
		{
			_scaleDetector = new ScaleGestureDetector(context, this);
			var configuration = ViewConfiguration.Get(context);
			_touchSlop = configuration.ScaledTouchSlop;
			_minimumVelocity = configuration.ScaledMinimumFlingVelocity;
			_maximumVelocity = configuration.ScaledMaximumFlingVelocity;
		}

		public bool IsScaling()
		{
			return _scaleDetector.IsInProgress;
		}

		public void SetOnGestureListener(IOnGestureListener listener)
		{
			_listener = listener;
		}

		public bool OnTouchEvent(MotionEvent ev, bool canZoomAndDraw = false)
		{
			_scaleDetector.OnTouchEvent(ev);
			// Down is always claimed, because a view that refuses Down gets none of the gesture's
			// later events. While a pinch runs, every event is claimed.
			var handled = ev.ActionMasked == MotionEventActions.Down || IsScaling();

			switch (ev.ActionMasked)
			{
				case MotionEventActions.Down:
					_activePointerId = ev.GetPointerId(0);
					_velocityTracker = VelocityTracker.Obtain();
					_velocityTracker.AddMovement(ev);
					_lastTouchX = ev.X;
					_lastTouchY = ev.Y;
					_isDragging = false;
					break;

				case MotionEventActions.Move:
					var index = ev.FindPointerIndex(_activePointerId);

					if (index < 0 || _velocityTracker == null)
					{
						break;
					}

					float x = ev.GetX(index), y = ev.GetY(index);
					// Example with a touch slop of 8 px: a first move of 5 px along x stays under
					// the slop and leaves the last point at the press. A second move of 4 px more
					// gives dx 9, which starts the drag, and OnDrag(9, 0) is reported.
					float dx = x - _lastTouchX, dy = y - _lastTouchY;

					if (!_isDragging)
					{
						// The first drag carries the whole way from the press.
						_isDragging = Math.Sqrt(dx * dx + dy * dy) >= _touchSlop;
					}

					if (_isDragging)
					{
						if (canZoomAndDraw && !IsScaling())
						{
							_listener?.OnDrag(dx, dy);
							handled = true;
						}

						// The last point moves on even when the drag isn't reported. When
						// canZoomAndDraw turns true, the first reported step is therefore one
						// move, not the whole way from the press.
						_lastTouchX = x;
						_lastTouchY = y;
						_velocityTracker.AddMovement(ev);
					}
					break;

				case MotionEventActions.PointerUp:
					// When the dragging finger goes up, the other one carries on the drag.
					if (ev.GetPointerId(ev.ActionIndex) == _activePointerId)
					{
						// With two fingers down, the other finger sits at index 0 or 1. With three
						// fingers down, only those two indexes are considered.
						var newIndex = ev.ActionIndex == 0 ? 1 : 0;
						_activePointerId = ev.GetPointerId(newIndex);
						_lastTouchX = ev.GetX(newIndex);
						_lastTouchY = ev.GetY(newIndex);
					}
					break;

				case MotionEventActions.Up:
					if (_isDragging && canZoomAndDraw && _velocityTracker != null)
					{
						_velocityTracker.AddMovement(ev);
						// 1000 gives pixels per second, capped at _maximumVelocity. A fling needs
						// either axis to reach _minimumVelocity.
						_velocityTracker.ComputeCurrentVelocity(1000, _maximumVelocity);
						float vx = _velocityTracker.XVelocity, vy = _velocityTracker.YVelocity;

						if (Math.Max(Math.Abs(vx), Math.Abs(vy)) >= _minimumVelocity)
						{
							_listener?.OnFling(ev.X, ev.Y, vx, vy);
							handled = true;
						}
					}
					// Reset runs after every Up. _isDragging is cleared only at the next Down.
					Reset();
					break;

				case MotionEventActions.Cancel:
					Reset();
					break;
			}

			return handled;
		}

		private void Reset()
		{
			_activePointerId = InvalidPointerId;
			_velocityTracker?.Recycle();
			_velocityTracker = null;
		}

		public bool OnScale(ScaleGestureDetector detector)
		{
			var scaleFactor = detector.ScaleFactor;

			// Returning false tells ScaleGestureDetector that the event wasn't handled, so it
			// keeps accumulating the span instead of reporting the bad factor.
			if (float.IsNaN(scaleFactor) || float.IsInfinity(scaleFactor))
			{
				return false;
			}

			_listener?.OnScale(scaleFactor, detector.FocusX, detector.FocusY);
			return true;
		}

		public bool OnScaleBegin(ScaleGestureDetector detector)
		{
			// Accepting each pinch start is what lets OnScale calls follow.
			return true;
		}

		public void OnScaleEnd(ScaleGestureDetector detector)
		{
		}
	}
}
