// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;

namespace Android.Views.Animations
{
    public partial class DecelerateInterpolator : Java.Lang.Object, Android.Animation.ITimeInterpolator { }

    /// <summary>Runs at once: start and end are posted to the main thread when the view starts it.</summary>
    public abstract partial class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public bool FillAfter { get; set; }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        internal void Run() => Host.AndroidDevice.Current?.Post(() => AnimationEnd?.Invoke(this, new AnimationEndEventArgs()));

        public partial class AnimationEndEventArgs : EventArgs { }
    }

    public partial class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha) { }
    }
}
