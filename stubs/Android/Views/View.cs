// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

using Device = Android.Host.AndroidDevice;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MeasureSpecMode
    {
        Exactly = 0x40000000,
        AtMost = unchecked((int)0x80000000),
    }

    [Flags]
    public enum ScrollAxis
    {
        Vertical = 2,
    }

    public partial interface IViewParent : IJavaObject
    {
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    /// <summary>Keeps its properties, children and listeners; draws nothing.</summary>
    [Register("android/view/View")]
    public partial class View : Java.Lang.Object
    {
        public const int NoId = -1;
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";

        IOnTouchListener _touchListener;
        ViewPropertyAnimator _animator;

        public View(Context context) { Context = context; }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
            if (Attributes(attrs) is { } table && attrs.GetAttributeValue(AndroidNs, "id") is string id) Id = table.IdOf(id);
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal static Android.Host.ResourceTable Attributes(IAttributeSet attrs) => attrs == null ? null : Device.Current?.Resources.Table;

        public Context Context { get; }
        public Resources Resources => Context.Resources;
        public int Id { get; set; } = NoId;
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Selected { get; set; }
        public string ContentDescription { get; set; }
        public IViewParent Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Drawable Background { get; set; }
        public Animations.Animation Animation { get; private set; }
        public float TranslationX { get; set; }
        /// <summary>
        /// Each view gets its own Binder here; in Android, views share their window's token and get
        /// null while detached.
        /// </summary>
        public IBinder WindowToken { get; } = new Binder();

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        /// <summary>
        /// Padding is always 0 here, whereas Android returns the padding that was set or that comes
        /// from the background.
        /// </summary>
        public int PaddingLeft => 0;
        public int PaddingRight => 0;

        public event EventHandler Click;

        public bool HasOnClickListeners => Click != null;
        public void SetOnTouchListener(IOnTouchListener l) => _touchListener = l;
        internal IOnTouchListener TouchListener => _touchListener;

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return HasOnClickListeners;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e) =>
            _touchListener != null && Enabled && _touchListener.OnTouch(this, e) || OnTouchEvent(e);

        /// <summary>
        /// Android's default OnTouchEvent consumes touches on clickable views and calls
        /// PerformClick on release; here it never takes a touch, so clicks happen only through
        /// PerformClick.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public bool Post(Action action)
        {
            Device.Require().Post(action);
            return true;
        }

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        public void SetWillNotDraw(bool willNotDraw) { }
        /// <summary>
        /// Android schedules a redraw; these calls do nothing here.
        /// </summary>
        public void Invalidate() { }
        public void PostInvalidate() { }
        public virtual bool CanScrollVertically(int direction) => false;

        public void StartAnimation(Animations.Animation animation)
        {
            Animation = animation;
            animation.Run();
        }

        public ViewPropertyAnimator Animate() => _animator ??= new ViewPropertyAnimator(this);

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        /// <summary>
        /// Android uses the suggested minimum size for an unspecified spec; here the spec's size is
        /// always taken, whatever its mode.
        /// </summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }

        public void Layout(int l, int t, int r, int b)
        {
            int oldW = Width, oldH = Height;
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l; Top = t; Right = r; Bottom = b;
            if (Width != oldW || Height != oldH) OnSizeChanged(Width, Height, oldW, oldH);
            // OnLayout runs on every call here; Android skips it when the frame is unchanged and
            // no layout was requested.
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }

        public virtual void Draw(Canvas canvas)
        {
            OnDraw(canvas);
            DispatchDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void DispatchDraw(Canvas canvas) { }

        public View FindViewById(int id) => Find(id);
        public T FindViewById<T>(int id) where T : View => (T)Find(id);
        internal virtual View Find(int id) => Id == id ? this : null;

        public partial interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public partial interface IOnTouchListener : IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public static partial class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int)mode;
            public static int GetSize(int measureSpec) => measureSpec & 0x3fffffff;
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xc0000000));
        }
    }
}
