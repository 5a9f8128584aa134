// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Content;
using Android.Runtime;

namespace Com.Airbnb.Lottie
{
    /// <summary>Plays nothing; keeps its listeners.</summary>
    [Register("com/airbnb/lottie/LottieAnimationView")]
    public partial class LottieAnimationView : Android.Widget.ImageView
    {
        public LottieAnimationView(Context context) : base(context) { }
        public LottieAnimationView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public System.Collections.Generic.List<Android.Animation.Animator.IAnimatorListener> AnimatorListeners { get; } = new();
        public System.Collections.Generic.List<Android.Animation.ValueAnimator.IAnimatorUpdateListener> UpdateListeners { get; } = new();
        public void AddAnimatorListener(Android.Animation.Animator.IAnimatorListener listener) => AnimatorListeners.Add(listener);
        public void AddAnimatorUpdateListener(Android.Animation.ValueAnimator.IAnimatorUpdateListener listener) => UpdateListeners.Add(listener);
        public void CancelAnimation() { }
    }
}
