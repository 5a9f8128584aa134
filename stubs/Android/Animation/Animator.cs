// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Animation
{
    public partial interface ITimeInterpolator : IJavaObject { }

    /// <summary>Runs at once: when started, the final update and end are posted to the main thread.</summary>
    public abstract partial class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationEnd;
        public event EventHandler AnimationCancel;

        /// <summary>
        /// Ignored here; Android uses it to shape each frame.
        /// </summary>
        public void SetInterpolator(ITimeInterpolator value) { }

        /// <summary>
        /// Jumps straight to the final frame and fires no start event; Android updates on every
        /// frame over the duration.
        /// </summary>
        public virtual void Start()
        {
            Host.AndroidDevice.Current?.Post(() =>
            {
                OnFinalFrame();
                AnimationEnd?.Invoke(this, EventArgs.Empty);
            });
        }

        internal virtual void OnFinalFrame() { }

        public partial interface IAnimatorListener : IJavaObject
        {
            void OnAnimationStart(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationCancel(Animator animation);
            void OnAnimationRepeat(Animator animation);
        }
    }

    public partial class ValueAnimator : Animator
    {
        readonly List<IAnimatorUpdateListener> _updateListeners = new List<IAnimatorUpdateListener>();
        float[] _values = new float[0];

        public static ValueAnimator OfFloat(params float[] values) => new ValueAnimator { _values = values, AnimatedValue = values.Length > 0 ? values[0] : 0f };

        public Java.Lang.Object AnimatedValue { get; private set; }
        public float AnimatedFraction { get; private set; }

        public void AddUpdateListener(IAnimatorUpdateListener listener) => _updateListeners.Add(listener);

        internal override void OnFinalFrame()
        {
            AnimatedFraction = 1f;
            if (_values.Length > 0) AnimatedValue = _values[_values.Length - 1];
            foreach (var l in _updateListeners.ToArray()) l.OnAnimationUpdate(this);
        }

        public partial interface IAnimatorUpdateListener : IJavaObject
        {
            void OnAnimationUpdate(ValueAnimator animation);
        }
    }
}
