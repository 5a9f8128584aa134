// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
    /// <summary>Keeps its size and the pixels set on it; a decoded file (PNG, the only pictures served here) keeps the size from its header.</summary>
    public sealed partial class Bitmap : Java.Lang.Object
    {
        int[] _pixels;

        internal Bitmap(int width, int height) { Width = width; Height = height; }

        public int Width { get; }
        public int Height { get; }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);
        /// <summary>
        /// This gives a blank bitmap of the new size, with no pixels copied or scaled from the
        /// source; Android fills it with the source's pixels scaled to fit.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight);

        public void SetPixels(int[] pixels, int offset, int stride, int x, int y, int width, int height)
        {
            _pixels ??= new int[Width * Height];
            for (int row = 0; row < height; row++)
                Array.Copy(pixels, offset + row * stride, _pixels, (y + row) * Width + x, width);
        }

        public int GetPixel(int x, int y) => _pixels == null ? 0 : _pixels[y * Width + x];

        /// <summary>What canvases over this bitmap drew on it since it was last erased.</summary>
        internal readonly List<string> Drawn = new List<string>();
        /// <summary>
        /// Only the list of drawn calls is cleared; the color is ignored, and pixels set before
        /// stay as they were, so GetPixel still returns them. Android fills every pixel with the
        /// color.
        /// </summary>
        public void EraseColor(Color color) => Drawn.Clear();

        internal static (int Width, int Height) SizeOf(string path)
        {
            try
            {
                var b = File.ReadAllBytes(path);
                if (b.Length > 24 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                    return (b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]);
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
        /// <summary>
        /// Only a PNG header is read, for the size; any other file, or one that cannot be read,
        /// gives null, and the bitmap has no pixels, so GetPixel returns 0. Android decodes the
        /// pixels of every image format it supports.
        /// </summary>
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
        /// <summary>
        /// The style is ignored and not stored; Android keeps it, and it decides whether shapes are
        /// filled, stroked or both.
        /// </summary>
        public void SetStyle(Style style) { }

        public enum Style { Fill, Stroke, FillAndStroke }
        public enum Join { Round = 1 }
        public enum Cap { Round = 1 }
    }

    /// <summary>Draws nothing; keeps each call it was given. One over a bitmap keeps them in the bitmap, and a bitmap drawn shows what was drawn on it.</summary>
    public partial class Canvas : Java.Lang.Object
    {
        int _saves;
        public readonly List<string> Calls;

        public Canvas() { Calls = new List<string>(); }
        public Canvas(Bitmap bitmap) { Calls = bitmap.Drawn; }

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
        public void DrawPath(Path path, Paint paint) => Keep(nameof(DrawPath), path, paint.Color);

        public void DrawBitmap(Bitmap bitmap, Matrix matrix, Paint paint)
        {
            Keep(nameof(DrawBitmap), bitmap, matrix);
            if (bitmap.Drawn != Calls) Calls.AddRange(bitmap.Drawn);
        }
    }

    /// <summary>An affine 3x3 matrix (points as columns), with Android's pre/post order.</summary>
    public partial class Matrix : Java.Lang.Object
    {
        public const int MscaleX = 0;

        readonly float[] _v = { 1, 0, 0, 0, 1, 0 };

        public Matrix() { }

        public void Set(Matrix src) => Array.Copy(src._v, _v, 6);
        public void Reset() => Set(new Matrix());
        public void GetValues(float[] values)
        {
            Array.Copy(_v, values, 6);
            values[6] = values[7] = 0;
            values[8] = 1;
        }

        /// <summary>this = other x this: other is applied after this.</summary>
        public bool PostConcat(Matrix other)
        {
            float[] a = other._v, b = (float[])_v.Clone();
            _v[0] = a[0] * b[0] + a[1] * b[3];
            _v[1] = a[0] * b[1] + a[1] * b[4];
            _v[2] = a[0] * b[2] + a[1] * b[5] + a[2];
            _v[3] = a[3] * b[0] + a[4] * b[3];
            _v[4] = a[3] * b[1] + a[4] * b[4];
            _v[5] = a[3] * b[2] + a[4] * b[5] + a[5];
            return true;
        }

        public bool PostScale(float sx, float sy) => PostConcat(new Matrix { _v = { [0] = sx, [4] = sy } });
        public bool PostScale(float sx, float sy, float px, float py) => PostConcat(new Matrix { _v = { [0] = sx, [2] = px - sx * px, [4] = sy, [5] = py - sy * py } });
        public bool PostTranslate(float dx, float dy) => PostConcat(new Matrix { _v = { [2] = dx, [5] = dy } });

        public bool Invert(Matrix inverse)
        {
            var det = _v[0] * _v[4] - _v[1] * _v[3];
            if (det == 0) return false;
            float[] v = _v, r = new float[6];
            r[0] = v[4] / det;
            r[1] = -v[1] / det;
            r[3] = -v[3] / det;
            r[4] = v[0] / det;
            r[2] = -(r[0] * v[2] + r[1] * v[5]);
            r[5] = -(r[3] * v[2] + r[4] * v[5]);
            Array.Copy(r, inverse._v, 6);
            return true;
        }

        public void MapPoints(float[] pts)
        {
            for (int i = 0; i + 1 < pts.Length; i += 2)
            {
                float x = pts[i], y = pts[i + 1];
                pts[i] = _v[0] * x + _v[1] * y + _v[2];
                pts[i + 1] = _v[3] * x + _v[4] * y + _v[5];
            }
        }

        /// <summary>Maps the rectangle's corners and keeps their bounds in it; true while it stays a rectangle.</summary>
        public bool MapRect(RectF rect)
        {
            var p = new[] { rect.Left, rect.Top, rect.Right, rect.Top, rect.Left, rect.Bottom, rect.Right, rect.Bottom };
            MapPoints(p);
            rect.Left = Math.Min(Math.Min(p[0], p[2]), Math.Min(p[4], p[6]));
            rect.Right = Math.Max(Math.Max(p[0], p[2]), Math.Max(p[4], p[6]));
            rect.Top = Math.Min(Math.Min(p[1], p[3]), Math.Min(p[5], p[7]));
            rect.Bottom = Math.Max(Math.Max(p[1], p[3]), Math.Max(p[5], p[7]));
            // A matrix that rotates by 90 degrees swaps the axes; its diagonal is zero, so this
            // returns false. Android's MapRect returns true in that case, because the mapped
            // rectangle still lines up with the axes.
            return _v[1] == 0 && _v[3] == 0;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Matrix{{[{0}, {1}, {2}][{3}, {4}, {5}][0, 0, 1]}}", _v[0], _v[1], _v[2], _v[3], _v[4], _v[5]);
    }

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

        public override string ToString() =>
            "Path[" + string.Join(", ", _rects.ConvertAll(r => string.Format(CultureInfo.InvariantCulture, "rect({0}, {1}, {2}, {3})", r.Left, r.Top, r.Right, r.Bottom))) + "]";

        public enum Direction { Cw }
    }
}

namespace Android.Graphics
{
    public enum Format { }
}
