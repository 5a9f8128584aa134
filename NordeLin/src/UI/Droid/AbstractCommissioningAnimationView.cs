/*
 * Drives a Lottie animation whose progress is mirrored on a progress bar, and swaps a text view's
 * caption with alpha fades. Subclasses must supply all three views before OnViewCreated runs. It
 * then registers this object as the animator and update listener, scales the bar to 1000 steps,
 * and builds a handler that sets new text and fades it in. Each frame updates the bar and then
 * calls the OnAnimationUpdated hook.
 */
using System;
using Android.Animation;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using Com.Airbnb.Lottie;

namespace NordeLin.UI.Droid
{
    public abstract class AbstractCommissioningAnimationView : AbstractToolbarTitleChangeView, Animator.IAnimatorListener, ValueAnimator.IAnimatorUpdateListener
    {
        protected readonly int AnimationDurationMillis = 1000;
        /// <summary>
        /// The animator's 0 to 1 fraction is multiplied by this value, so a fraction of 0.25 shows
        /// as 250.
        /// </summary>
        private readonly int MaxAnimationProgress = 1000;

        /// <summary>
        /// The same instance must be used to subscribe and unsubscribe, because
        /// OnFadeOutAnimationEnds removes it by reference.
        /// </summary>
        protected System.EventHandler<Animation.AnimationEndEventArgs> AnimationEndEventHandler { get; private set; }

        protected abstract LottieAnimationView LottieAnimationView { get; }
        protected abstract TextView AnimationTextView { get; }
        protected abstract ProgressBar AnimationProgressBar { get; }

        protected abstract string GetAnimationText();

        public override void OnViewCreated(View view, Android.OS.Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // These checks come before the listeners are attached, so a missing view fails here
            // rather than later in OnAnimationUpdate.
            if (LottieAnimationView == null)
            {
                throw new Exception($"{nameof(LottieAnimationView)} should be initialized in OnCreateView() in the child class");
            }

            if (AnimationTextView == null)
            {
                throw new Exception($"{nameof(AnimationTextView)} should be initialized in OnCreateView() in the child class");
            }

            if (AnimationProgressBar == null)
            {
                throw new Exception($"{nameof(AnimationProgressBar)} should be initialized in OnCreateView() in the child class");
            }

            LottieAnimationView.AddAnimatorListener(this);
            LottieAnimationView.AddAnimatorUpdateListener(this);

            AnimationProgressBar.Max = MaxAnimationProgress;

            // GetAnimationText is called when the handler fires, not when it is built, so the text
            // can change between fades.
            AnimationEndEventHandler = (s, eventArgs) => OnFadeOutAnimationEnds(s, eventArgs, GetAnimationText());
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Cancelling stops further update callbacks from writing to the progress bar.
            LottieAnimationView?.CancelAnimation();
        }

        private void OnFadeOutAnimationEnds(object s, Animation.AnimationEndEventArgs e, string animationText)
        {
            if (AnimationTextView == null || AnimationTextView.Animation == null)
                return;

            AnimationTextView.Text = animationText;
            // The handler is detached before StartFadeInAnimation replaces the view's animation,
            // so it runs once per subscription.
            AnimationTextView.Animation.AnimationEnd -= AnimationEndEventHandler;
            StartFadeInAnimation(AnimationTextView, AnimationDurationMillis);
        }

        private void StartFadeAnimation(View view, float fromAlpha, float toAlpha, long durationMillis, bool fillAfter)
        {
            var animation = new AlphaAnimation(fromAlpha, toAlpha)
            {
                Duration = durationMillis,
                FillAfter = fillAfter
            };

            // A null view is skipped, but the animation object is still created.
            if (view != null)
            {
                view.StartAnimation(animation);
            }
        }

        protected void StartFadeInAnimation(View view, long durationMillis)
        {
            StartFadeAnimation(view, 0f, 1f, durationMillis, true);
        }

        protected void StartFadeOutAnimation(View view, long durationMillis)
        {
            // FillAfter is false, so the view's alpha is not held at 0 once the fade-out ends.
            StartFadeAnimation(view, 1f, 0f, durationMillis, false);
        }

        #region IAnimatorListener
        protected virtual void OnAnimationStarted() { }
        protected virtual void OnAnimationUpdated(ValueAnimator animation) { }

        public void OnAnimationRepeat(Animator animation) { }

        public void OnAnimationStart(Animator animation)
        {
            OnAnimationStarted();
        }

        public void OnAnimationCancel(Animator animation) { }

        public void OnAnimationEnd(Animator animation)
        {
        }
        #endregion

        #region IAnimatorUpdateListener
        public void OnAnimationUpdate(ValueAnimator animation)
        {
            // The cast truncates, so a fraction of 0.4379 becomes 437.
            AnimationProgressBar.Progress = (int)(animation.AnimatedFraction * MaxAnimationProgress);
            OnAnimationUpdated(animation);
        }
        #endregion
    }
}
