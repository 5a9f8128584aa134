// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Content;
using Android.Runtime;

namespace Com.Airbnb.Lottie
{
    /// <summary>Plays nothing.</summary>
    [Register("com/airbnb/lottie/LottieAnimationView")]
    public partial class LottieAnimationView : Android.Widget.ImageView
    {
        public LottieAnimationView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public void AddAnimatorListener(Android.Animation.Animator.IAnimatorListener listener) { }
        public void AddAnimatorUpdateListener(Android.Animation.ValueAnimator.IAnimatorUpdateListener listener) { }
        public void CancelAnimation() { }
    }
}
