// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it): the stand-in's host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Android.Host
{
    /// <summary>The app's resources: values and files under the resources folder; ids from the app's Resource class, else synthetic ones.</summary>
    sealed partial class ResourceTable
    {
        static readonly Dictionary<string, string> Classes = new Dictionary<string, string>
        {
            ["string"] = "String", ["color"] = "Color", ["dimen"] = "Dimension", ["bool"] = "Boolean", ["style"] = "Style",
            ["attr"] = "Attribute", ["id"] = "Id", ["drawable"] = "Drawable", ["layout"] = "Layout", ["xml"] = "Xml",
        };

        readonly Dictionary<string, Dictionary<string, XElement>> _values = new Dictionary<string, Dictionary<string, XElement>>();
        readonly Dictionary<string, Dictionary<string, string>> _files = new Dictionary<string, Dictionary<string, string>>();
        readonly Dictionary<(string, string), int> _ids = new Dictionary<(string, string), int>();
        readonly Dictionary<int, (string Kind, string Name)> _names = new Dictionary<int, (string, string)>();
        readonly Dictionary<string, int> _synthetic = new Dictionary<string, int>();
        readonly IReadOnlyList<Assembly> _assemblies;
        readonly Type _designer;
        bool _librariesScanned;

        public ResourceTable(string dir, Assembly app, IReadOnlyList<Assembly> assemblies)
        {
            _assemblies = assemblies;
            var name = app.GetCustomAttributes<Runtime.ResourceDesignerAttribute>().FirstOrDefault(a => a.IsApplication)?.FullName;
            _designer = name == null ? null : app.GetType(name);
            Register(_designer, true);
            if (dir != null && System.IO.Directory.Exists(dir))
                foreach (var d in System.IO.Directory.GetDirectories(dir).OrderBy(d => d, StringComparer.Ordinal))
                    Load(d);
            foreach (var kind in _values.Keys.Concat(_files.Keys).Distinct().ToList())
                foreach (var n in Names(kind).OrderBy(n => n, StringComparer.Ordinal))
                    Id(kind, n);
        }

        IEnumerable<string> Names(string kind) =>
            (_values.TryGetValue(kind, out var v) ? v.Keys : Enumerable.Empty<string>()).Concat(_files.TryGetValue(kind, out var f) ? f.Keys : Enumerable.Empty<string>());

        void Load(string dir)
        {
            var kind = Path.GetFileName(dir);
            if (kind == "values")
            {
                foreach (var file in System.IO.Directory.GetFiles(dir, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                    foreach (var e in XDocument.Load(file).Root.Elements())
                        AddValue(e);
                return;
            }
            var files = Map(_files, kind);
            foreach (var file in System.IO.Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal))
            {
                files[Path.GetFileName(file).Split('.')[0]] = file;
                if (kind == "layout")
                    foreach (Match m in Regex.Matches(System.IO.File.ReadAllText(file), "@\\+id/([A-Za-z0-9_.]+)"))
                        Map(_values, "id").TryAdd(m.Groups[1].Value, null);
            }
        }

        void AddValue(XElement e)
        {
            if (e.Name.LocalName == "declare-styleable")
                foreach (var a in e.Elements("attr"))
                    AddValue(a);
            else if ((string)e.Attribute("name") is string n)
                Map(_values, e.Name.LocalName)[n] = e;
        }

        static Dictionary<string, T> Map<T>(Dictionary<string, Dictionary<string, T>> maps, string kind) =>
            maps.TryGetValue(kind, out var m) ? m : maps[kind] = new Dictionary<string, T>();

        void Register(Type resource, bool app)
        {
            if (resource == null) return;
            foreach (var nested in resource.GetNestedTypes())
            {
                var kind = Classes.FirstOrDefault(c => c.Value == nested.Name).Key;
                if (kind == null) continue;
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var id = (int)f.GetValue(null);
                    if (app) _ids[(kind, f.Name)] = id;
                    _names.TryAdd(id, (kind, f.Name));
                }
            }
        }

        public int Id(string kind, string name)
        {
            name = name.Replace('.', '_');
            if (_ids.TryGetValue((kind, name), out var id)) return id;
            _synthetic.TryGetValue(kind, out var n);
            _synthetic[kind] = ++n;
            id = 0x7e000000 | ((Array.IndexOf(Classes.Keys.ToArray(), kind) + 1) << 16) | n;
            _ids[(kind, name)] = id;
            _names.TryAdd(id, (kind, name));
            return id;
        }

        public bool Exists(string kind, string name) =>
            Names(kind).Contains(name) || Classes.TryGetValue(kind, out var c) && _designer?.GetNestedType(c)?.GetField(name.Replace('.', '_')) != null;

        public (string Kind, string Name)? Name(int id)
        {
            if (_names.TryGetValue(id, out var n)) return n;
            if (!_librariesScanned)
            {
                _librariesScanned = true;
                foreach (var t in _assemblies.SelectMany(AndroidDevice.TypesOf).Where(t => t.Name == "Resource" && t.DeclaringType == null && t != _designer))
                    Register(t, false);
                if (_names.TryGetValue(id, out n)) return n;
            }
            return null;
        }

        public string NameOf(int id, string kind = null) => Name(id) is (string k, string n) && (kind == null || k == kind) ? n : null;

        public XElement Value(int id, string kind) =>
            NameOf(id, kind) is string n ? Value(kind, n) : throw NotFound(id);

        XElement Value(string kind, string name) =>
            _values.TryGetValue(kind, out var v) && (v.TryGetValue(name, out var e) || v.TryGetValue(name.Replace('_', '.'), out e)) && e != null
                ? e : throw new Content.Res.Resources.NotFoundException($"{kind}/{name}");

        public string File(int id, string kind) =>
            NameOf(id, kind) is string n && _files.TryGetValue(kind, out var f) && f.TryGetValue(n, out var path) ? path : throw NotFound(id);

        public string FileOf(int id) => Name(id) is (string k, string n) && _files.TryGetValue(k, out var f) && f.TryGetValue(n, out var path) ? path : null;

        static Exception NotFound(int id) => new Content.Res.Resources.NotFoundException($"Resource ID #0x{id:x}");

        (string Kind, string Name)? Reference(string raw) =>
            raw != null && Regex.Match(raw, @"^[@?]\+?(android:)?([a-z\-]+)/(.+)$") is { Success: true } m
                ? (m.Groups[1].Value + m.Groups[2].Value, m.Groups[3].Value) : null;

        public string Text(string raw) => Reference(raw) is (string k, string n) && k == "string" ? Text(Value("string", n)) : raw;

        public string Text(XElement e) =>
            Regex.Replace(Regex.Replace(e.Value, @"\s+", " ").Trim(), @"\\(.)", m => m.Groups[1].Value switch { "n" => "\n", "t" => "\t", var c => c });

        public string Resolve(string raw, string kind) =>
            Reference(raw) is (string k, string n) && k == kind ? Resolve(Value(kind, n).Value.Trim(), kind) : raw?.Trim();

        public int Color(string raw)
        {
            // Only six-digit colors get an opaque alpha; #RGB and #ARGB forms are read as plain
            // hex numbers here, unlike Android, which widens each digit into a full channel.
            var v = Resolve(raw, "color").TrimStart('#');
            var argb = uint.Parse(v, NumberStyles.HexNumber);
            return unchecked((int)(v.Length == 6 ? argb | 0xff000000 : argb));
        }

        public float Dimension(string raw, Util.DisplayMetrics metrics)
        {
            // Only dp and dip are scaled by density; sp, pt, in and mm come back as the bare
            // number, whereas Android's Resources.GetDimension converts each of those units to
            // pixels.
            var m = Regex.Match(Resolve(raw, "dimen"), @"^(-?[0-9.]+)\s*([a-z]*)$");
            var value = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            return m.Groups[2].Value is "dp" or "dip" ? value * metrics.Density : value;
        }

        public int Integer(string raw, string attr = null)
        {
            var v = Resolve(raw, "integer");
            if (attr != null && !Regex.IsMatch(v, "^-?[0-9]") &&
                _values.TryGetValue("attr", out var attrs) && attrs.TryGetValue(attr, out var a) && a != null)
                return a.Elements().Where(e => v.Split('|').Contains((string)e.Attribute("name")))
                    .Aggregate(0, (s, e) => s | Convert.ToInt32((string)e.Attribute("value"), ((string)e.Attribute("value")).StartsWith("0x") ? 16 : 10));
            return v.StartsWith("0x") ? Convert.ToInt32(v, 16) : int.Parse(v, CultureInfo.InvariantCulture);
        }

        public bool Boolean(string raw) => bool.Parse(Resolve(raw, "bool"));

        public int IdOf(string raw) => Reference(raw) is (string k, string n) ? Id(k, n) : 0;
    }
}
