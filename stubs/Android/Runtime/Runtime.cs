// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        TransferLocalRef = 1,
    }

    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
    public sealed partial class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        /// <summary>
        /// The signature and connector are dropped.
        /// </summary>
        public RegisterAttribute(string name, string signature, string connector) : this(name) { }
        public string Name { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed partial class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed partial class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static partial class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    public partial class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static partial class Extensions
    {
        /// <summary>
        /// Only a .NET cast is done, whereas Xamarin.Android checks the Java type and can wrap the
        /// same peer in a new TResult.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject =>
            instance == null ? null : instance as TResult ?? throw new InvalidCastException($"{instance.GetType()} is not a {typeof(TResult)}");
    }

    /// <summary>Handles stand for the objects they were made for; a handle nobody made answers null.</summary>
    public static partial class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> Objects = new Dictionary<IntPtr, object>();
        static long _next = 0x1000;

        internal static IntPtr NewHandle(object value)
        {
            var h = new IntPtr(Interlocked.Increment(ref _next));
            Register(h, value);
            return h;
        }

        internal static void Register(IntPtr handle, object value)
        {
            lock (Objects) Objects[handle] = value;
        }

        internal static object Lookup(IntPtr handle)
        {
            lock (Objects) return Objects.TryGetValue(handle, out var v) ? v : null;
        }

        internal static void Reset()
        {
            lock (Objects) Objects.Clear();
        }

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : NewHandle(text);
        /// <summary>
        /// Nothing is freed here, so handles stay in the table until Reset.
        /// </summary>
        public static void DeleteLocalRef(IntPtr handle) { }
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;
        public static Array GetArray(IntPtr arrayPtr, JniHandleOwnership transfer, Type elementType) =>
            Lookup(arrayPtr) as Array ?? Array.CreateInstance(elementType, 0);
    }

    public partial class JavaList : Java.Lang.Object
    {
        /// <summary>
        /// The stored list itself is returned, not a JavaList wrapping a Java list.
        /// </summary>
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup(handle) as IList;
        public static IntPtr ToLocalJniHandle(IList items) => items == null ? IntPtr.Zero : JNIEnv.NewHandle(items);
    }
}
