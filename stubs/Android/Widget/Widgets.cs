// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/ImageView")]
    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            if (Attributes(attrs) is { } table && attrs.GetAttributeValue(AndroidNs, "src") is string src)
                Drawable = new Drawable { ResourceName = table.NameOf(table.IdOf(src)) };
        }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : this(context, attrs) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable { get; private set; }
        public virtual void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public virtual void SetImageBitmap(Bitmap bm) => SetImageDrawable(bm == null ? null : new BitmapDrawable(bm));
        public virtual void SetImageResource(int resId) => SetImageDrawable(resId == 0 ? null : Resources.GetDrawable(resId));
    }

    [Register("android/widget/ImageButton")]
    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    [Register("android/widget/ProgressBar")]
    public partial class ProgressBar : View
    {
        int _progress;

        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }
        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Max { get; set; } = 100;

        public int Progress
        {
            get => _progress;
            set
            {
                var p = Math.Max(0, Math.Min(Max, value));
                if (p == _progress) return;
                _progress = p;
                OnProgressChanged();
            }
        }

        internal virtual void OnProgressChanged() { }
    }

    [Register("android/widget/SeekBar")]
    public partial class SeekBar : ProgressBar
    {
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        internal override void OnProgressChanged() => ProgressChanged?.Invoke(this, new ProgressChangedEventArgs());

        public partial class ProgressChangedEventArgs : EventArgs { }
    }

    [Register("android/widget/FrameLayout")]
    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/widget/LinearLayout")]
    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Orientation Orientation { get; set; }
    }

    public enum Orientation
    {
        Horizontal,
        Vertical,
    }

    [Register("android/widget/RelativeLayout")]
    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
    }

    /// <summary>A group whose children are its rows.</summary>
    [Register("android/widget/AdapterView")]
    public abstract partial class AdapterView : ViewGroup
    {
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>Raises ItemClick for the row at that position; false when nothing listens.</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null) return false;
            // Only the position reaches listeners here; Android also hands them the parent, the
            // view and the id.
            ItemClick(this, new ItemClickEventArgs(position));
            return true;
        }

        public partial class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }

    [Register("android/widget/AbsListView")]
    public abstract partial class AbsListView : AdapterView
    {
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Always 0 here; Android gives the position of the first row on screen, which changes as
        /// the list scrolls.
        /// </summary>
        public int FirstVisiblePosition => 0;
        /// <summary>
        /// Neither ScrollStateChanged nor Scroll is ever raised here; Android raises them as the
        /// list scrolls.
        /// </summary>
        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;
        public event EventHandler<ScrollEventArgs> Scroll;

        public partial class ScrollStateChangedEventArgs : EventArgs
        {
            public AbsListView View { get; }
        }

        public partial class ScrollEventArgs : EventArgs { }
    }

    [Register("android/widget/ListView")]
    public partial class ListView : AbsListView
    {
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>Keeps its pull, size and color; draws nothing.</summary>
    public partial class EdgeEffect : Java.Lang.Object
    {
        public EdgeEffect(Context context) { }
        public bool IsFinished => Pulled == 0;
        public float Pulled { get; private set; }
        public void SetColor(Color color) { }
        public void SetSize(int width, int height) { }
        public void OnPull(float deltaDistance) => Pulled += deltaDistance;
        public void OnPull(float deltaDistance, float displacement) => Pulled += deltaDistance;
        /// <summary>
        /// The pull drops to 0 at once here, so IsFinished turns true right away; Android lets the
        /// glow fade first.
        /// </summary>
        public void OnRelease() => Pulled = 0;
        public void Finish() => Pulled = 0;
        public bool Draw(Canvas canvas) => false;
    }

    [Register("android/widget/DatePicker")]
    public partial class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
        /// <summary>
        /// These stay 0 until UpdateDate is called; Android's picker starts at the current date.
        /// </summary>
        public int Year { get; private set; }
        public int Month { get; private set; }
        public int DayOfMonth { get; private set; }
        public void UpdateDate(int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
    }
}
