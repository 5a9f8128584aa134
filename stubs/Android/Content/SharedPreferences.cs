// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content
{
    public partial interface ISharedPreferences : IJavaObject
    {
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
    }

    public partial interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
    }

    /// <summary>Kept in memory and written to shared_prefs/NAME.xml under the device's data folder on each commit.</summary>
    sealed partial class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string _file;
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public SharedPreferences(string file)
        {
            _file = file;
            if (!File.Exists(file)) return;
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                var key = (string)e.Attribute("name");
                var v = (string)e.Attribute("value");
                _values[key] = e.Name.LocalName switch
                {
                    "boolean" => bool.Parse(v),
                    "int" => int.Parse(v, CultureInfo.InvariantCulture),
                    _ => e.Value,
                };
            }
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        /// <summary>
        /// A value stored under another type gives the default here; Android throws
        /// ClassCastException, for example when GetInt reads a key that holds a string.
        /// </summary>
        T Get<T>(string key, T defValue) { lock (_values) return _values.TryGetValue(key, out var v) && v is T t ? t : defValue; }
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);

        void Save()
        {
            XElement Element(KeyValuePair<string, object> kv) => kv.Value switch
            {
                string s => new XElement("string", new XAttribute("name", kv.Key), s),
                bool b => new XElement("boolean", new XAttribute("name", kv.Key), new XAttribute("value", b ? "true" : "false")),
                var v => new XElement("int", new XAttribute("name", kv.Key), new XAttribute("value", System.Convert.ToString(v, CultureInfo.InvariantCulture))),
            };
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            new XDocument(new XElement("map", _values.OrderBy(kv => kv.Key, System.StringComparer.Ordinal).Select(Element))).Save(_file);
        }

        sealed partial class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences _owner;
            readonly Dictionary<string, object> _changes = new Dictionary<string, object>();

            public Editor(SharedPreferences owner) { _owner = owner; }

            ISharedPreferencesEditor Put(string key, object value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);

            /// <summary>
            /// The file is written at once on the calling thread, and the lock on the values is
            /// held while it is written; Android's apply changes memory at once but writes to disk
            /// in the background.
            /// </summary>
            public void Apply()
            {
                lock (_owner._values)
                {
                    foreach (var kv in _changes)
                        if (kv.Value == null) _owner._values.Remove(kv.Key);
                        else _owner._values[kv.Key] = kv.Value;
                    _owner.Save();
                }
            }
        }
    }
}
