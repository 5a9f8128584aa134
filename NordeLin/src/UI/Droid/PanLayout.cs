/*
 * Pans the first child of this RelativeLayout horizontally and keeps that offset in step with an
 * angle bounded by a configured start and end angle. Touch events pass through DispatchTouchEvent
 * to a GestureDetector, whose OnScroll callback turns the finger's pixel distance into degrees and
 * moves the angle and the child's TranslationX together. During a touch pan the angle may run past
 * its limits while an overscroll glow is drawn at that edge. When the finger lifts, OnUp animates
 * an out-of-range angle back to the nearest limit and then reports the end of the pan.
 * MoveAngleByDegrees and MoveToAngle clamp to the limits before moving, and listeners follow every
 * change through the Pan events. SetConfig must supply the view width in degrees before the view
 * is sized, because the pixels-per-degree ratio is only computed in OnSizeChanged.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using NordeLin.Core;
using static Android.Views.View;
using Color = Android.Graphics.Color;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// The Register name is the Java class name under which Android creates this view, for example
    /// when inflating layout XML.
    /// </summary>
    [Register("nordelin.ui.droid.PanLayout")]
    public class PanLayout : RelativeLayout, GestureDetector.IOnGestureListener
    {
        private float _viewWidthInPixels;
        private float _viewWidthInDegrees;
        /// <summary>
        /// Pixels moved per degree of angle, set only in OnSizeChanged. While it is zero, pixel
        /// distances convert to zero degrees and degrees convert to zero pixels.
        /// </summary>
        private float _pixelsPerDegree;        
        private float _startAngleInDegrees;
        private float _endAngleInDegrees;
        
        private float _startAngleInDegreesFromZero => 0;

        /// <summary>
        /// The same range re-based to start at zero, with length |start| + |end|; start -30 and end
        /// 40 give 0 to 70.
        /// </summary>
        private float _endAngleInDegreesFromZero =>
            Math.Abs(_startAngleInDegrees) + Math.Abs(_endAngleInDegrees);

        /// <summary>
        /// Angle within the configured range. During a touch pan it may lie outside start..end
        /// until OnUp settles it.
        /// </summary>
        private float _currentAngleInDegrees;
        private float _currentAngleInDegreesFromZero;
        /// <summary>
        /// Child's TranslationX in pixels, measured from the position at the last
        /// SetAngleAndResetPosition. It drops by the pixel size of each step whenever the angle
        /// rises, so a rising angle moves the child left.
        /// </summary>
        private float _currentTranslationX;

        /// <summary>
        /// When false, gestures still reach the detector, but OnDown, OnScroll and OnUp ignore them
        /// and no edge glow is shown.
        /// </summary>
        public bool IsTouchPanningEnabled { get; set; } = true;

        /// <summary>
        /// Kept so that a later move can cancel a running translation animation before setting a
        /// new target.
        /// </summary>
        private ViewPropertyAnimator childTranslationXAnimator;

        /// <summary>
        /// Overscroll glows for the left and right edges, created lazily by MyLeftEdgeEffect and
        /// MyRightEdgeEffect.
        /// </summary>
        private EdgeEffect _leftEdgeEffect;
        private EdgeEffect _rightEdgeEffect;

        public PanLayout(Context context) : base(context)
        {
            Init(context);
        }

        public PanLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public PanLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init(context);
        }

        private void Init(Context context)
        {
            // ViewGroups skip OnDraw by default; turning that off lets OnDraw paint the edge
            // glows.
            SetWillNotDraw(false);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            
            _viewWidthInPixels = MeasuredWidth;

            // With no width in degrees configured, the ratio keeps its previous value, which is
            // zero at first. Example: 1080 px over 60 degrees gives 18 px per degree.
            if (_viewWidthInDegrees != 0)
                _pixelsPerDegree = _viewWidthInPixels / _viewWidthInDegrees;
        }

        /// <summary>
        /// Stores the limits and the view width in degrees without touching the current angle or
        /// the pixels-per-degree ratio, which is derived on the next size change.
        /// </summary>
        public void SetConfig(float startAngleInDegrees, float endAngleInDegrees, float viewWidthInDegrees)
        {
            _startAngleInDegrees = startAngleInDegrees;
            _endAngleInDegrees = endAngleInDegrees;
            _viewWidthInDegrees = viewWidthInDegrees;
        }

        /// <summary>
        /// Only the first child is panned. This returns null when the layout is empty; moves then
        /// still update the angle but move nothing.
        /// </summary>
        private View Child()
        {
            if (ChildCount > 0)
                return GetChildAt(0);
            else
                return null;
        }

        public float CurrentAngleInDegrees => _currentAngleInDegrees;
        public float CurrentAngleInDegreesFromZero => _currentAngleInDegreesFromZero;
        public float CurrentTranslationX => _currentTranslationX;
        public float CurrentOffset => CalculateCurrentOffset();

        /// <summary>
        /// Sets the angle and its zero-based form but leaves the translation and the child where
        /// they are, and raises no event.
        /// </summary>
        public void SetAngle(float angle)
        {
            _currentAngleInDegrees = angle;
            _currentAngleInDegreesFromZero = ConvertAngleFromStartToAngleFromZero(_currentAngleInDegrees);
        }

        /// <summary>
        /// Treats the given angle as the new origin. The translation becomes zero, any running
        /// translation animation is cancelled, and the child either slides back to zero with
        /// deceleration or jumps there.
        /// </summary>
        public void SetAngleAndResetPosition(float angle, bool animate = false)
        {
            SetAngle(angle);

            _currentTranslationX = 0;

            if (Child() != null)
            {
                childTranslationXAnimator?.Cancel();

                if (animate)
                {
                    childTranslationXAnimator = Child().Animate().TranslationX(_currentTranslationX).SetInterpolator(new Android.Views.Animations.DecelerateInterpolator());
                    childTranslationXAnimator.Start();
                }
                else
                {
                    Child().TranslationX = _currentTranslationX;
                }
            }

            
        }

        /// <summary>
        /// Moves by a relative amount, clamped to the limits, and raises PanAutoChanged only if a
        /// move happened. Example with limits -30..30 and the angle at 25: a step of 10 would reach
        /// 35, so it is cut to 5 and the angle lands on 30. A step of zero takes the first branch
        /// and, inside the limits, raises PanAutoChanged without moving.
        /// </summary>
        public void MoveAngleByDegrees(float degrees, bool animate = false)
        {
            var isUpdated = false;

            if (degrees >= 0)
            {
                // Shortens an overshooting step so it lands on the end limit. If the angle already
                // equals the end limit, the step stays too large and the check below skips the
                // move.
                if (!CanScrollToEndBy(degrees))
                    if (_currentAngleInDegrees != _endAngleInDegrees)
                        degrees = _endAngleInDegrees - _currentAngleInDegrees;

                if (CanScrollToEndBy(degrees))
                {
                    TranslateChildViewByDegrees(degrees, animate, true);
                    isUpdated = true;
                }
            }
            else if (degrees < 0)
            {
                // Same for the start limit. Here degrees is negative, and so is the replacement
                // start - current when the angle is above start.
                if (!CanScrollToStartBy(degrees))
                    if (_currentAngleInDegrees != _startAngleInDegrees)
                        degrees = _startAngleInDegrees - _currentAngleInDegrees;

                if (CanScrollToStartBy(degrees))
                {
                    TranslateChildViewByDegrees(degrees, animate, true);
                    isUpdated = true;
                }
            }

            if (isUpdated)
                RaisePanAutoChangedEvent( _currentTranslationX, _currentAngleInDegrees, _currentAngleInDegreesFromZero);
        }
        
        /// <summary>
        /// Moves to an absolute angle. An out-of-range target is replaced by the start limit if it
        /// is negative and by the end limit otherwise; with limits -30..30, a target of -50 becomes
        /// -30 and 50 becomes 30. With translateChild false, the angle and translation change but
        /// the child stays put.
        /// </summary>
        public void MoveToAngle(float angle, bool animate = false, bool translateChild = true)
        {
            if (!CanScrollToAngle(angle))
                angle = angle < 0 ? _startAngleInDegrees : _endAngleInDegrees;

            if (CanScrollToAngle(angle))
            {
                TranslateChildViewByAngle(angle, animate, translateChild);
                RaisePanAutoChangedEvent( _currentTranslationX, _currentAngleInDegrees, _currentAngleInDegreesFromZero);
            }
        }

        /// <summary>
        /// Uses exact comparison with the limit, so any angle not equal to start, including one
        /// past it, counts as able to move.
        /// </summary>
        public bool CanMoveTowardsStart()
        {
            return _currentAngleInDegrees != _startAngleInDegrees;
        }

        public bool CanMoveTowardsEnd()
        {
            return _currentAngleInDegrees != _endAngleInDegrees;
        }

        /// <summary>
        /// Click comes from a single-pointer tap. PanStarted, PanChanged and PanEnded follow a
        /// touch pan. The limit events fire when a released pan lies past a limit, and
        /// PanAutoChanged follows MoveAngleByDegrees and MoveToAngle.
        /// </summary>
        public event EventHandler Click;
        public event PanLimitReachedEventHandler PanStartLimitReached;
        public event PanLimitReachedEventHandler PanEndLimitReached;
        public event PanStartedEventHandler PanStarted;
        public event PanChangedEventHandler PanChanged;
        public event PanEndedEventHandler PanEnded;        
        public event PanAutoChangedEventHandler PanAutoChanged;

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            DrawEdgeEffects(canvas);
        }

        private EdgeEffect MyLeftEdgeEffect
        {
            get
            {
                // Recreated when null or when its managed wrapper reports disposal.
                if (_leftEdgeEffect == null || IsObjectDisposed(_leftEdgeEffect))
                {
                    _leftEdgeEffect = new EdgeEffect(Context);
                    _leftEdgeEffect.SetCompatColor(Color.Red);
                }
                return _leftEdgeEffect;
            }
        }

        private EdgeEffect MyRightEdgeEffect
        {
            get
            {
                if (_rightEdgeEffect == null || IsObjectDisposed(_rightEdgeEffect))
                {
                    _rightEdgeEffect = new EdgeEffect(Context);
                    _rightEdgeEffect.SetCompatColor(Color.Red);
                }
                return _rightEdgeEffect;
            }
        }

        private void DrawEdgeEffects(Canvas canvas)
        {
            if (!MyLeftEdgeEffect.IsFinished)
            {
                // EdgeEffect draws along the top edge, so the canvas is rotated -90 degrees and
                // shifted by -Height to lay the glow along the left edge, using the view's height
                // as its width.
                MyLeftEdgeEffect?.SetSize(Height, Width);
                var restoreCount = canvas.Save();
                canvas.Rotate(-90);
                canvas.Translate(-Height, 0);
                if (MyLeftEdgeEffect.Draw(canvas))
                {
                    // Draw returns true while the glow is still animating, so another frame is
                    // requested.
                    PostInvalidate();
                }

                // Undoes the rotation and shift before the right glow or any later drawing.
                canvas.RestoreToCount(restoreCount);
            }

            if (!MyRightEdgeEffect.IsFinished)
            {
                MyRightEdgeEffect?.SetSize(Height, Width);
                var restoreCount = canvas.Save();
                // Rotating by 90 and shifting by -Width lays the glow along the right edge.
                canvas.Rotate(90);
                canvas.Translate(0, -Width);
                if (MyRightEdgeEffect.Draw(canvas))
                {
                    PostInvalidate();
                }

                canvas.RestoreToCount(restoreCount);
            }
        }

        /// <summary>
        /// Acts only while the angle is outside the limits. The side that was passed gets a pull
        /// equal to the current offset, and the other side gets -1, which the checks below skip.
        /// </summary>
        private void ShowEdgeEffects()
        {
            if (!CanScrollToAngle(_currentAngleInDegrees))
            {
                var leftPull = CanScrollToStart(_currentAngleInDegrees) ? -1 : CalculateCurrentOffset();
                var rightPull = CanScrollToEnd(_currentAngleInDegrees) ? -1 : CalculateCurrentOffset();

                if (leftPull > 0)
                {
                    // Finish comes before OnPull so each move sets the glow from the current
                    // offset instead of adding to the previous pull.
                    MyLeftEdgeEffect.Finish();
                    MyLeftEdgeEffect?.OnPull(leftPull);
                }
                if (rightPull > 0)
                {
                    MyRightEdgeEffect.Finish();
                    MyRightEdgeEffect?.OnPull(rightPull);
                }
                PostInvalidate();
            }
        }

        private void ReleaseEdgeEffects()
        {
            // Lets both glows fade out once the finger lifts.
            MyLeftEdgeEffect?.OnRelease();
            MyRightEdgeEffect?.OnRelease();
        }

        private GestureDetector _panDetector;
        
        /// <summary>
        /// The detector reports to this view's IOnGestureListener methods and is recreated when
        /// null or disposed.
        /// </summary>
        private GestureDetector PanDetector
        {
            get
            {
                if (_panDetector == null || IsObjectDisposed(_panDetector))
                {
                    _panDetector = new GestureDetector(this);
                }

                return _panDetector;
            }
        }

        private const int MinDistanceXToScroll = 0;

        /// <summary>
        /// A move counts as horizontal when its x distance is larger than its y distance; dx 5 with
        /// dy 3 passes, dx 3 with dy 5 does not. With MinDistanceXToScroll at zero, the second test
        /// always passes.
        /// </summary>
        private bool ShouldConsumeEvent(float distanceX, float distanceY)
        {
            return Math.Abs(distanceX) > Math.Abs(distanceY) && Math.Abs(distanceX) >= MinDistanceXToScroll;
        }

        /// <summary>
        /// Feeds single-pointer events to the gesture detector. When panning is enabled, it also
        /// handles the raw actions around the gesture: recording the start position, refreshing the
        /// glow on each move, and ending the pan on release.
        /// </summary>
        private bool TryProcessTouchEvent(MotionEvent e)
        {
            var handled = false;

            // Events with two or more pointers bypass the detector, so they neither scroll nor
            // tap.
            if (e.PointerCount == 1)
            {
                handled = PanDetector.OnTouchEvent(e);
            }

            if (IsTouchPanningEnabled)
            {
                // Mask strips the pointer-index bits so that multi-touch actions compare equal to
                // the plain action values.
                switch (e.Action & MotionEventActions.Mask)
                {

                    case MotionEventActions.Down:
                        _dispatchTouchEventOldX = (int)e.RawX;
                        _dispatchTouchEventOldY = (int)e.RawY;
                        break;

                    case MotionEventActions.Move:                        
                        var distanceX = (int)e.RawX - _dispatchTouchEventOldX;
                        _isMovingToRight = distanceX > 0;

                        // Refreshes the glows on every move, whether or not OnScroll consumed it.
                        ShowEdgeEffects();

                        break;
                    // Up falls through to Cancel, so either one ends the pan through OnUp unless
                    // the detector already claimed the event.
                    case MotionEventActions.Up:

                    case MotionEventActions.Cancel:
                        if (!handled)
                            handled = OnUp(e);
                        break;
                }
            }
            return handled;
        }

        /// <summary>
        /// Raw screen coordinates of the last Down, used as the reference for the move direction.
        /// </summary>
        private int _dispatchTouchEventOldX;
        private int _dispatchTouchEventOldY;
        /// <summary>
        /// _isAngleUpdatedFromTouch marks that OnScroll moved the angle, so OnUp must settle it.
        /// _isFirstScrollTouch lets the first horizontal scroll raise PanStarted once. _isScrolling
        /// stays true from the first scroll until the settle step finishes.
        /// </summary>
        private bool _isAngleUpdatedFromTouch;
        private bool _isFirstScrollTouch;
        private bool _isMovingToRight;
        private bool _isScrolling;

        public bool IsScrolling => _isScrolling;

        /// <summary>
        /// When this view handled the event, children still receive it through base, but the result
        /// is forced to true so the later events of the gesture keep arriving here.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (TryProcessTouchEvent(e))
            {
                base.DispatchTouchEvent(e);
                return true;
            }

            return base.DispatchTouchEvent(e);
        }

        /// <summary>
        /// Resets the per-gesture flags. Returning true while panning is enabled marks the Down as
        /// handled, which keeps the rest of the gesture flowing to this view.
        /// </summary>
        public bool OnDown(MotionEvent e)
        {
            var isTouchPanningEnabled = IsTouchPanningEnabled;

            if (isTouchPanningEnabled)
            {
                _isScrolling = false;
                _isAngleUpdatedFromTouch = false;
                _isFirstScrollTouch = true;
            }

            return isTouchPanningEnabled;
        }

        /// <summary>
        /// distanceX is the previous x minus the current x, so dragging left gives a positive
        /// distance, a larger angle and a more negative translation. At 18 px per degree, distanceX
        /// 36 adds 2 degrees and moves the child 36 px left. No clamp is applied here; isValidAngle
        /// tells PanChanged listeners when a limit has been passed.
        /// </summary>
        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            var isHorizontalScroll = IsTouchPanningEnabled && ShouldConsumeEvent(distanceX, distanceY);

            if (isHorizontalScroll)
            {
                if (_isFirstScrollTouch)
                {
                    // Stops ancestors from intercepting the rest of a gesture once it is known to
                    // be horizontal; OnUp lifts this again. PanStarted carries the values from
                    // before the first move.
                    Parent.RequestDisallowInterceptTouchEvent(true);
                    RaisePanStartedEvent(_currentTranslationX, _currentAngleInDegrees, _currentAngleInDegreesFromZero);
                    _isFirstScrollTouch = false;
                }

                TranslateChildViewByPixels(distanceX);

                var isValidAngle = CanScrollToAngle(_currentAngleInDegrees);
                RaisePanChangedEvent(_currentTranslationX, _currentAngleInDegrees, _currentAngleInDegreesFromZero, CalculateCurrentOffset(), isValidAngle);

                _isAngleUpdatedFromTouch = true;
                _isScrolling = true;
            }

            return isHorizontalScroll;
        }

        /// <summary>
        /// Acts only when a scroll moved the angle during this gesture. It hands interception back
        /// to the parent, releases the glows and settles the angle. PanEnded is raised from the
        /// finish callback: at once when the angle is in range, otherwise after the bounce-back
        /// animation.
        /// </summary>
        private bool OnUp(MotionEvent e)
        {
            var handled = IsTouchPanningEnabled && _isAngleUpdatedFromTouch;

            _isFirstScrollTouch = false;

            if (handled)
            {
                _isAngleUpdatedFromTouch = false;
                Parent.RequestDisallowInterceptTouchEvent(false);
                ReleaseEdgeEffects();

                CorrectCurrentAngle(() => RaisePanStartLimitReached(), () => RaisePanEndLimitReached(),
                    new EventHandler((obj, args) =>
                    {
                        _isScrolling = false;
                        RaisePanEndedEvent(_currentTranslationX, _currentAngleInDegrees, _currentAngleInDegreesFromZero, CalculateCurrentOffset());
                    }));
            }
            return handled;
        }

        /// <summary>
        /// angle is measured on the configured start..end range, and angleFromZero is the same
        /// angle on the zero-based range. offset is the absolute translation as a fraction of
        /// Width, capped at 1.
        /// </summary>
        public delegate void PanLimitReachedEventHandler();
        public delegate void PanStartedEventHandler(float translationX, float angle, float angleFromZero);
        public delegate void PanChangedEventHandler(float translationX, float angle, float angleFromZero, float offset, bool isValidAngle);
        public delegate void PanEndedEventHandler(float translationX, float angle, float angleFromZero, float offset);
        public delegate void PanAutoChangedEventHandler(float translationX, float angle, float angleFromZero);
        

        /// <summary>
        /// Flings are not handled, so a swipe stops where the finger leaves it.
        /// </summary>
        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            return false;
        }

        public void OnLongPress(MotionEvent e)
        {
        }

        public void OnShowPress(MotionEvent e)
        {
        }

        /// <summary>
        /// Returning false leaves the Up unclaimed by the detector, so TryProcessTouchEvent still
        /// calls OnUp for it.
        /// </summary>
        public bool OnSingleTapUp(MotionEvent e)
        {
            if (e.PointerCount == 1)
                RaiseClickEvent();

            return false;
        }
        
        private bool TranslateChildViewByPixels(float dx, bool animate = false, bool translateChild = true)
        {
            var angleToTranslate = ConvertPxToDegrees(dx);
            return TranslateChildViewByDegrees(angleToTranslate, animate, translateChild);
        }

        /// <summary>
        /// Turns an absolute target into a relative step; going from 10 to 25 is a step of 15.
        /// </summary>
        private bool TranslateChildViewByAngle(float angle, bool animate = false, bool translateChild = true)
        {
            var angleToTranslate = angle - _currentAngleInDegrees;
            return TranslateChildViewByDegrees(angleToTranslate, animate, translateChild);
        }

        /// <summary>
        /// Updates the angle and translation, then cancels any running translation animation so it
        /// cannot overwrite the new position. It then either animates the child there with
        /// deceleration or sets the position directly.
        /// </summary>
        private bool TranslateChildViewByDegrees(float degrees, bool animate = false, bool translateChild = true)
        {
            var updated = UpdateCurrentAngleByDegrees(degrees);

            if (updated)
            {
                if (translateChild && Child() != null)
                {
                    childTranslationXAnimator?.Cancel();

                    if (animate)
                    {
                        childTranslationXAnimator = Child().Animate().TranslationX(_currentTranslationX).SetInterpolator(new Android.Views.Animations.DecelerateInterpolator());
                        childTranslationXAnimator.Start();
                    }
                    else
                    {
                        Child().TranslationX = _currentTranslationX;
                    }
                }
            }
            return updated;
        }

        /// <summary>
        /// Frame listener for the bounce-back. It derives from Java.Lang.Object so Android can call
        /// it as a Java listener, and each frame moves the angle and child to the animated angle
        /// without starting a nested animation.
        /// </summary>
        private class CorrectAngleAnimation : Java.Lang.Object, ValueAnimator.IAnimatorUpdateListener
        {
            private PanLayout _panView;

            public CorrectAngleAnimation(PanLayout panView)
            {
                _panView = panView;
            }

            public void OnAnimationUpdate(ValueAnimator animation)
            {
                _panView?.TranslateChildViewByAngle((float)animation.AnimatedValue, animate: false, translateChild: true);
            }
        }

        /// <summary>
        /// When the angle is in range, onFinish runs at once. When it is past a limit, that limit's
        /// callback fires first, then a decelerating animation runs from the current angle to the
        /// limit, with onFinish attached to both its end and its cancel. Example with limits
        /// -30..30 and a release at 34: PanEndLimitReached fires and the angle animates from 34
        /// down to 30.
        /// </summary>
        private void CorrectCurrentAngle(Action onReachStartLimit, Action onReachEndLimit, EventHandler onFinish)
        {
            if (CanScrollToAngle(_currentAngleInDegrees))
            {
                onFinish(this, null);
            }
            else
            {
                if (_currentAngleInDegrees < _startAngleInDegrees)
                {
                    onReachStartLimit.Invoke();
                    
                    var animation = ValueAnimator.OfFloat(_currentAngleInDegrees, _startAngleInDegrees);
                    animation.SetInterpolator(new Android.Views.Animations.DecelerateInterpolator());
                    animation.AddUpdateListener(new CorrectAngleAnimation(this));
                    animation.AnimationEnd += onFinish;
                    animation.AnimationCancel += onFinish;                    
                    animation.Start();
                }
                else if (_currentAngleInDegrees > _endAngleInDegrees)
                {
                    onReachEndLimit.Invoke();

                    var animation = ValueAnimator.OfFloat(_currentAngleInDegrees, _endAngleInDegrees);
                    animation.SetInterpolator(new Android.Views.Animations.DecelerateInterpolator());
                    animation.AddUpdateListener(new CorrectAngleAnimation(this));
                    animation.AnimationEnd += onFinish;
                    animation.AnimationCancel += onFinish;
                    animation.Start();
                }
            }
        }

        /// <summary>
        /// Applies a relative step to all three position values together and never refuses one, so
        /// it returns true every time. At 18 px per degree, a step of +2 degrees lowers the
        /// translation by 36 px.
        /// </summary>
        private bool UpdateCurrentAngleByDegrees(float degrees)
        {
            var angle = _currentAngleInDegrees + degrees;
            _currentAngleInDegrees = angle;
            _currentAngleInDegreesFromZero = ConvertAngleFromStartToAngleFromZero(angle);
            _currentTranslationX -= ConvertDegreesToPx(degrees);
            return true;
        }

        /// <summary>
        /// Places the absolute translation on 0..Width through MathUtils, reads the matching point
        /// on 0..1 and caps it at 1. The sign is dropped, so the same value serves either edge.
        /// </summary>
        private float CalculateCurrentOffset()
        {
            var minPx = 0f;
            var maxPx = Width;

            var minOffset = 0f;
            var maxOffset = 1f;

            var offsetPercentOnLine = MathUtils.GetPercentOfPointOnLine(minPx, maxPx, Math.Abs(_currentTranslationX));
            return Math.Min(1, MathUtils.GetPointFromPercentOnLine(minOffset, maxOffset, offsetPercentOnLine));
        }

        /// <summary>
        /// Inclusive test: both limits themselves count as valid angles.
        /// </summary>
        private bool CanScrollToAngle(float angle)
        {
            return CanScrollToStart(angle) && CanScrollToEnd(angle);
        }

        private bool CanScrollToStart(float angle)
        {
            return angle >= _startAngleInDegrees;
        }

        private bool CanScrollToEnd(float angle)
        {
            return angle <= _endAngleInDegrees;
        }

        private bool CanScrollToStartBy(float degrees)
        {
            return CanScrollToStart(_currentAngleInDegrees + degrees);
        }

        private bool CanScrollToEndBy(float degrees)
        {
            return CanScrollToEnd(_currentAngleInDegrees + degrees);
        }

        private float ConvertPxToDegrees(float pixels)
        {
            // Guards the division. ConvertDegreesToPx needs no guard and simply yields zero pixels
            // while the ratio is zero.
            if (_pixelsPerDegree == 0)
                return 0;

            return pixels / _pixelsPerDegree;
        }

        private float ConvertDegreesToPx(float degrees)
        {
            return degrees * _pixelsPerDegree;
        }

        private float ConvertAngleFromStartToAngleFromZero(float angle)
        {
            // Places the angle on the start..end range through MathUtils and reads the matching
            // point on the 0..|start|+|end| range.
            var angleFromStartPercent = MathUtils.GetPercentOfPointOnLine(_startAngleInDegrees, _endAngleInDegrees, angle);
            var angleFromZeroPointOnLine = MathUtils.GetPointFromPercentOnLine(_startAngleInDegreesFromZero, _endAngleInDegreesFromZero, angleFromStartPercent);
            return angleFromZeroPointOnLine;
        }

        private float ConvertAngleFromZeroToAngleFromStart(float angle)
        {
            var angleFromZeroPercent = MathUtils.GetPercentOfPointOnLine(_startAngleInDegreesFromZero, _endAngleInDegreesFromZero, angle);
            var angleFromStartPointOnLine = MathUtils.GetPointFromPercentOnLine(_startAngleInDegrees, _endAngleInDegrees, angleFromZeroPercent);
            return angleFromStartPointOnLine;
        }

        /// <summary>
        /// Treats an ObjectDisposedException from ToString as meaning the wrapper is disposed. Any
        /// other outcome counts as alive, and other exceptions propagate.
        /// </summary>
        private static bool IsObjectDisposed(object obj)
        {
            try
            {
                var x = obj.ToString();
                return false;
            }
            catch (ObjectDisposedException)
            {
                return true;
            }
        }

        private static float RoundUp(double input, int places)
        {
            double multiplier = Math.Pow(10, Convert.ToDouble(places));

            return (float)(Math.Ceiling(input * multiplier) / multiplier);
        }

        /// <summary>
        /// Each raiser invokes its event only when a handler is attached; Click passes this as
        /// sender and null as its arguments.
        /// </summary>
        private void RaiseClickEvent() { Click?.Invoke(this, null); }
        private void RaisePanStartLimitReached() { PanStartLimitReached?.Invoke(); }
        private void RaisePanEndLimitReached() { PanEndLimitReached?.Invoke(); }
        private void RaisePanStartedEvent(float translationX, float angle, float angleFromZero) { PanStarted?.Invoke(translationX, angle, angleFromZero); }
        private void RaisePanChangedEvent(float translationX, float angle, float angleFromZero, float offset, bool isValidAngle) { PanChanged?.Invoke(translationX, angle, angleFromZero, offset, isValidAngle); }
        private void RaisePanEndedEvent(float translationX, float angle, float angleFromZero, float offset) { PanEnded?.Invoke(translationX, angle, angleFromZero, offset); }
        private void RaisePanAutoChangedEvent(float translationX, float angle, float angleFromZero) { PanAutoChanged?.Invoke(translationX, angle, angleFromZero); }
    }
}
