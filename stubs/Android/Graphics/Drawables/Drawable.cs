// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Android.Graphics.Drawables
{
    public partial class Drawable : Java.Lang.Object
    {
        internal string ResourceName;
        internal (int Width, int Height) Size = (-1, -1);

        public virtual int IntrinsicWidth => Size.Width;
        public virtual int IntrinsicHeight => Size.Height;
        public int Alpha { get; set; } = 255;

        public Drawable Mutate() => this;
        /// <summary>
        /// The bounds are dropped here; Android keeps them, and they decide where and how large the
        /// drawable is drawn.
        /// </summary>
        public void SetBounds(int left, int top, int right, int bottom) { }
        public virtual void Draw(Canvas canvas) { }

        public override string ToString() => ResourceName != null ? "@drawable/" + ResourceName : GetType().Name;
    }

    public partial class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
        public override string ToString() => Color.ToString();
    }

    public partial class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; Size = bitmap == null ? (-1, -1) : (bitmap.Width, bitmap.Height); }
        public Bitmap Bitmap { get; }
        public override string ToString() => Bitmap?.ToString() ?? "bitmap";
    }
}
