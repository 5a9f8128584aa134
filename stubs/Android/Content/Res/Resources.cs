// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Host;
using Android.Util;

namespace Android.Content.Res
{
    public enum Orientation
    {
        Portrait = 1,
        Landscape = 2,
        Square = 3,
    }

    public partial class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    /// <summary>The app's resources as read from the resources folder.</summary>
    public partial class Resources : Java.Lang.Object
    {
        internal Resources(ResourceTable table) { Table = table; }

        internal ResourceTable Table { get; }
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();

        public string GetString(int id) => Table.Text(Table.Value(id, "string"));
        public Color GetColor(int id) => new Color(Table.Color(Table.Value(id, "color").Value.Trim()));
        public float GetDimension(int id) => Table.Dimension(Table.Value(id, "dimen").Value.Trim(), DisplayMetrics);
        public bool GetBoolean(int id) => Table.Boolean(Table.Value(id, "bool").Value.Trim());

        public Drawable GetDrawable(int id)
        {
            if (Table.NameOf(id, "color") != null) return new ColorDrawable(GetColor(id));
            var path = Table.FileOf(id) ?? throw new NotFoundException($"Resource ID #0x{id:x}");
            return new Drawable { ResourceName = Table.NameOf(id), Size = Bitmap.SizeOf(path) };
        }

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            // A package prefix in the name, and the defPackage argument, are both ignored, so
            // every lookup goes to the app's own table.
            var m = Regex.Match(name, @"^(?:([^:]+):)?(?:([^/]+)/)?(.+)$");
            var kind = m.Groups[2].Success ? m.Groups[2].Value : defType;
            var n = m.Groups[3].Value;
            return kind != null && Table.Exists(kind, n) ? Table.Id(kind, n) : 0;
        }

        public partial class NotFoundException : AndroidRuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    /// <summary>Reads the attributes a view was inflated with, by the attribute ids of a styleable.</summary>
    public partial class TypedArray : Java.Lang.Object
    {
        readonly Resources _resources;
        readonly string[] _raw;

        internal TypedArray(Resources resources, IAttributeSet set, int[] attrs)
        {
            _resources = resources;
            _names = attrs.Select(a => resources.Table.NameOf(a, "attr")).ToArray();
            _raw = _names.Select(n => n == null || set == null ? null : set.GetAttributeValue(null, n)).ToArray();
        }

        readonly string[] _names;

        public int GetInt(int index, int defValue) => _raw[index] == null ? defValue : _resources.Table.Integer(_raw[index], _names[index]);
        public float GetDimension(int index, float defValue) => _raw[index] == null ? defValue : _resources.Table.Dimension(_raw[index], _resources.DisplayMetrics);
        public Graphics.Color GetColor(int index, int defValue) => new Graphics.Color(_raw[index] == null ? defValue : _resources.Table.Color(_raw[index]));
        /// <summary>
        /// Recycling does nothing here, and the array stays usable; in Android, recycle hands it
        /// back to a pool, and calls made on it afterwards throw.
        /// </summary>
        public void Recycle() { }
    }

    public sealed partial class AssetManager : Java.Lang.Object
    {
        readonly string _dir;
        internal AssetManager(string dir) { _dir = dir; }
        public Stream Open(string fileName) => File.OpenRead(System.IO.Path.Combine(_dir ?? "", fileName));
    }
}
