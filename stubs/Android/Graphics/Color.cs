// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
namespace Android.Graphics
{
    public partial struct Color
    {
        readonly uint _argb;

        public Color(int argb) { _argb = unchecked((uint)argb); }

        public int ToArgb() => unchecked((int)_argb);

        public static Color Black => new Color(unchecked((int)0xff000000));
        public static Color White => new Color(-1);
        public static Color Red => new Color(unchecked((int)0xffff0000));
        public static Color Green => new Color(unchecked((int)0xff00ff00));
        public static Color Transparent => new Color(0);

        public static explicit operator int(Color color) => color.ToArgb();
        public override string ToString() => $"#{_argb:X8}";
    }
}
