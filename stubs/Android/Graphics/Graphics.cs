// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
    /// <summary>Keeps its size and the pixels set on it; a decoded file keeps the size from its header.</summary>
    public sealed partial class Bitmap : Java.Lang.Object
    {
        int[] _pixels;

        internal Bitmap(int width, int height) { Width = width; Height = height; }

        public int Width { get; }
        public int Height { get; }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight);

        public void SetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            _pixels ??= new int[Width * Height];
            for (int row = 0; row < height; row++)
                Array.Copy(pixels, offset + row * stride, _pixels, (y + row) * Width + x, width);
        }

        public int GetPixel(int x, int y) => _pixels == null ? 0 : _pixels[y * Width + x];

        internal static (int Width, int Height) SizeOf(string path)
        {
            try
            {
                var b = File.ReadAllBytes(path);
                if (b.Length > 24 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                    return (b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]);
                for (int i = 2; i + 9 < b.Length && b[0] == 0xFF && b[1] == 0xD8; i += 2 + (b[i + 2] << 8 | b[i + 3]))
                    if (b[i + 1] >= 0xC0 && b[i + 1] <= 0xC3)
                        return (b[i + 7] << 8 | b[i + 8], b[i + 5] << 8 | b[i + 6]);
            }
            catch (IOException) { }
            return (-1, -1);
        }

        public override string ToString() => $"bitmap {Width}x{Height}";

        public enum Config
        {
            Argb8888,
        }
    }

    public static partial class BitmapFactory
    {
        public static Bitmap DecodeFile(string pathName)
        {
            var (w, h) = Bitmap.SizeOf(pathName);
            return w < 0 ? null : new Bitmap(w, h);
        }
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        Dither = 4,
    }

    public partial class Paint : Java.Lang.Object
    {
        public Paint() { }
        public Paint(PaintFlags flags)
        {
            AntiAlias = flags.HasFlag(PaintFlags.AntiAlias);
            Dither = flags.HasFlag(PaintFlags.Dither);
        }

        public Color Color { get; set; } = Color.Black;
        public float StrokeWidth { get; set; }
        public bool AntiAlias { get; set; }
        public bool Dither { get; set; }
        public Join StrokeJoin { get; set; }
        public Cap StrokeCap { get; set; }
        public void SetStyle(Style style) { }

        public enum Style { Fill, Stroke, FillAndStroke }
        public enum Join { Round = 1 }
        public enum Cap { Round = 1 }
    }

    /// <summary>Draws nothing; keeps each call it was given.</summary>
    public partial class Canvas : Java.Lang.Object
    {
        int _saves;
        public readonly List<string> Calls = new List<string>();

        void Keep(string name, params object[] args) =>
            Calls.Add(name + "(" + string.Join(", ", Array.ConvertAll(args, a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")");

        public int Save() { Keep(nameof(Save)); return ++_saves; }
        public void Restore() { Keep(nameof(Restore)); _saves--; }
        public void RestoreToCount(int saveCount) { Keep(nameof(RestoreToCount), saveCount); _saves = saveCount - 1; }
        public void Rotate(float degrees) => Keep(nameof(Rotate), degrees);
        public void Translate(float dx, float dy) => Keep(nameof(Translate), dx, dy);
        public void Concat(Matrix matrix) => Keep(nameof(Concat), matrix);
        public void DrawCircle(float cx, float cy, float radius, Paint paint) => Keep(nameof(DrawCircle), cx, cy, radius, paint.Color);
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) => Keep(nameof(DrawLine), startX, startY, stopX, stopY, paint.Color);
    }

    public partial class Matrix : Java.Lang.Object { }

    public partial class RectF : Java.Lang.Object
    {
        public float Left, Top, Right, Bottom;
        public RectF() { }
        public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public float Width() => Right - Left;
        public float Height() => Bottom - Top;
        public float CenterX() => (Left + Right) / 2;
        public float CenterY() => (Top + Bottom) / 2;
    }

    /// <summary>Keeps the rectangles added to it.</summary>
    public partial class Path : Java.Lang.Object
    {
        readonly List<RectF> _rects = new List<RectF>();

        public void AddRect(RectF rect, Direction dir) => _rects.Add(new RectF(rect.Left, rect.Top, rect.Right, rect.Bottom));

        public void ComputeBounds(RectF bounds, bool exact)
        {
            bounds.Left = bounds.Top = bounds.Right = bounds.Bottom = 0;
            for (int i = 0; i < _rects.Count; i++)
            {
                var r = _rects[i];
                bounds.Left = i == 0 ? r.Left : Math.Min(bounds.Left, r.Left);
                bounds.Top = i == 0 ? r.Top : Math.Min(bounds.Top, r.Top);
                bounds.Right = i == 0 ? r.Right : Math.Max(bounds.Right, r.Right);
                bounds.Bottom = i == 0 ? r.Bottom : Math.Max(bounds.Bottom, r.Bottom);
            }
        }

        public enum Direction { Cw }
    }
}

namespace Android.Graphics
{
    public enum Format { }
}
