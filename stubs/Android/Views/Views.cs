// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Flags]
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        PointerDown = 5,
        PointerUp = 6,
        Mask = 255,
        PointerIndexMask = 0xff00,
        PointerIndexShift = 8,
    }

    public partial interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        Drawable Icon { get; }
        IMenuItem SetCheckable(bool checkable);
        IMenuItem SetEnabled(bool enabled);
    }

    sealed partial class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int itemId) { ItemId = itemId; }
        public int ItemId { get; }
        /// <summary>
        /// Icon is always null and the two setters ignore their argument here.
        /// </summary>
        public Drawable Icon => null;
        public IMenuItem SetCheckable(bool checkable) => this;
        public IMenuItem SetEnabled(bool enabled) => this;
    }

    /// <summary>Applies the target values at once when started.</summary>
    public partial class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View _view;
        float? _translationX;
        internal ViewPropertyAnimator(View view) { _view = view; }
        public ViewPropertyAnimator TranslationX(float value) { _translationX = value; return this; }
        public ViewPropertyAnimator SetInterpolator(Android.Animation.ITimeInterpolator interpolator) => this;
        /// <summary>
        /// Android starts the animation on its own at the next frame even without Start; here the
        /// value is applied only when Start is called.
        /// </summary>
        public void Start()
        {
            if (_translationX is float x) _view.TranslationX = x;
            _translationX = null;
        }
        public void Cancel() => _translationX = null;
    }

    public partial interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    sealed partial class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public sealed partial class Display : Java.Lang.Object
    {
        internal Display() { }
        public void GetMetrics(DisplayMetrics outMetrics)
        {
            // Only four fields are copied; Android also fills in the others, such as the density
            // dpi.
            var m = Host.AndroidDevice.Require().Resources.DisplayMetrics;
            outMetrics.Density = m.Density;
            outMetrics.ScaledDensity = m.ScaledDensity;
            outMetrics.WidthPixels = m.WidthPixels;
            outMetrics.HeightPixels = m.HeightPixels;
        }
    }

    public partial class Window : Java.Lang.Object
    {
        internal Window() { }
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
    }

    public partial class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
        public float ScreenBrightness { get; set; } = -1f;
    }

    /// <summary>No sensor here.</summary>
    public abstract partial class OrientationEventListener : Java.Lang.Object
    {
        protected OrientationEventListener(Context context) { }
        /// <summary>
        /// Android returns false when no orientation sensor is present; this stub claims true
        /// although it has none.
        /// </summary>
        public virtual bool CanDetectOrientation() => true;
        public virtual void Enable() { }
        public virtual void Disable() { }
        public abstract void OnOrientationChanged(int orientation);
    }

    public sealed partial class Choreographer : Java.Lang.Object
    {
        public partial interface IFrameCallback : IJavaObject
        {
            void DoFrame(long frameTimeNanos);
        }
    }

    public partial interface ISurfaceHolder : IJavaObject { }

    public partial interface ISurfaceHolderCallback : IJavaObject
    {
        void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] Format format, int width, int height);
        void SurfaceCreated(ISurfaceHolder holder);
        void SurfaceDestroyed(ISurfaceHolder holder);
    }

    public partial interface ISurfaceHolderCallback2 : ISurfaceHolderCallback
    {
        void SurfaceRedrawNeeded(ISurfaceHolder holder);
    }
}
