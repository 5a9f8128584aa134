// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
    public partial interface IParcelable : IJavaObject { }

    public partial interface IBinder : IJavaObject { }

    public partial class Binder : Java.Lang.Object, IBinder { }

    public sealed partial class Bundle : Java.Lang.Object, IParcelable
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle other) { if (other != null) PutAll(other); }

        public bool ContainsKey(string key) => Values.ContainsKey(key);
        public ICollection<string> KeySet() => new List<string>(Values.Keys);
        public void PutAll(Bundle bundle) { foreach (var kv in bundle.Values) Values[kv.Key] = kv.Value; }

        internal T Get<T>(string key, T defaultValue) => Values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public void PutString(string key, string value) => Values[key] = value;
        public string GetString(string key) => Get<string>(key, null);
        public void PutInt(string key, int value) => Values[key] = value;
        public int GetInt(string key) => Get(key, 0);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public void PutBoolean(string key, bool value) => Values[key] = value;
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
    }

    public static partial class Build
    {
        /// <summary>
        /// These values are fixed here, whereas Android reports the device's own manufacturer and
        /// model.
        /// </summary>
        public static string Manufacturer => "Generic";
        public static string Model => "Generic Phone";

        public static partial class VERSION
        {
            public static string Release => "13";
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public enum BuildVersionCodes
    {
        Tiramisu = 33,
    }

    public static partial class Environment
    {
        public static Java.IO.File ExternalStorageDirectory => Host.AndroidDevice.Require().Directory("sdcard");
    }

    public enum WakeLockFlags
    {
        Full = 26,
    }

    public sealed partial class PowerManager : Java.Lang.Object
    {
        internal PowerManager() { }

        /// <summary>
        /// The level and flags are ignored, and the lock only counts acquires without holding any
        /// power state.
        /// </summary>
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(tag);

        public sealed partial class WakeLock : Java.Lang.Object
        {
            int _count;
            internal WakeLock(string tag) { Tag = tag; }
            public string Tag { get; }
            public bool IsHeld => _count > 0;
            public void Acquire() => _count++;
            public void Release()
            {
                // Android throws a RuntimeException with this message, whereas this stub throws
                // InvalidOperationException.
                if (_count == 0) throw new System.InvalidOperationException("WakeLock under-locked " + Tag);
                _count--;
            }
        }
    }
}
