// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Globalization;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaObject
    {
        IntPtr _handle;
        internal object Boxed;

        public Object() { }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            _handle = handle;
            if (handle != IntPtr.Zero) JNIEnv.Register(handle, this);
        }

        internal Object(object boxed) { Boxed = boxed; }

        public IntPtr Handle => _handle != IntPtr.Zero ? _handle : (_handle = JNIEnv.NewHandle(this));

        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class => JNIEnv.Lookup(handle) as T;

        /// <summary>
        /// Dispose does nothing here, whereas Xamarin.Android's Java.Lang.Object releases the
        /// reference to its Java peer.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Boxed values print in the invariant culture, whereas Xamarin.Android calls the Java
        /// object's toString.
        /// </summary>
        public override string ToString() => Boxed != null ? Convert.ToString(Boxed, CultureInfo.InvariantCulture) : base.ToString();

        public static implicit operator Object(string value) => value == null ? null : new Object(value);
        public static implicit operator Object(float value) => new Object(value);
        public static explicit operator float(Object value) => Convert.ToSingle(value.Boxed, CultureInfo.InvariantCulture);
    }

    public abstract partial class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public sealed partial class Boolean : Object { }

    public static partial class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    public partial interface ICharSequence : IJavaObject
    {
        string ToString();
    }

    public sealed partial class Class : Object
    {
        Class(Type type) { Type = type; }
        internal Type Type { get; }
        public static Class FromType(Type type) => new Class(type);
    }
}
