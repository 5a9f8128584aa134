// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    public partial struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public partial struct JniArgumentValue
    {
        /// <summary>
        /// Only int, long and pointer views share the union here; the library's JniArgumentValue
        /// also has boolean, byte, char, short, float and double views.
        /// </summary>
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
    }

    public sealed partial class JniType
    {
        internal JniType()
        {
            // The peer reference is a handle JNIEnv.NewHandle makes for this object, not a
            // reference to a Java class as in the library.
            PeerReference = new JniObjectReference(JNIEnv.NewHandle(this));
        }
        public JniObjectReference PeerReference { get; }
    }

    public static partial class JavaObjectExtensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject => Extensions.JavaCast<TResult>(instance);
    }

    /// <summary>The player binding's member access: each call is kept in <see cref="Calls"/> and answers a default (fields keep what was set).</summary>
    public partial class JniPeerMembers
    {
        public sealed partial record Call(string PeerType, string Member, object Instance, object[] Arguments);

        public static readonly List<Call> Calls = new List<Call>();
        static readonly Dictionary<(object, string), object> Fields = new Dictionary<(object, string), object>();

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType();
            StaticFields = new JniStaticFields(this);
            InstanceFields = new JniInstanceFields(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceMethods = new JniInstanceMethods(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniStaticFields StaticFields { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceMethods InstanceMethods { get; }

        internal static void Reset()
        {
            lock (Calls) { Calls.Clear(); Fields.Clear(); }
        }

        void Record(string member, object self, object[] args)
        {
            lock (Calls) Calls.Add(new Call(JniPeerTypeName, member, self, args));
        }

        T GetField<T>(string member, object self)
        {
            Record(member, self, Array.Empty<object>());
            // Fields read back what SetField last stored for the same owner and encoded member, or
            // the type's default, instead of reading a Java field; static fields are keyed on this
            // JniPeerMembers.
            lock (Calls) return Fields.TryGetValue((self ?? this, member), out var v) ? (T)v : default;
        }

        void SetField(string member, object self, object value)
        {
            Record(member, self, new[] { value is JniObjectReference r ? JNIEnv.Lookup(r.Handle) : value });
            lock (Calls) Fields[(self ?? this, member)] = value;
        }

        unsafe void Invoke(string member, object self, JniArgumentValue* args)
        {
            // Nothing runs in Java: the signature between the parentheses only decodes arguments
            // for the record, where an L type reaches its ';' and becomes the object JNIEnv.Lookup
            // finds, J reads the long view and any other letter the int view.
            int open = member.IndexOf('('), close = member.IndexOf(')');
            var values = new List<object>();
            if (args != null && open >= 0)
            {
                var sig = member.Substring(open + 1, close - open - 1);
                for (int p = 0, n = 0; p < sig.Length; n++, p++)
                {
                    var a = args[n];
                    if (sig[p] == 'L')
                    {
                        p = sig.IndexOf(';', p);
                        values.Add(JNIEnv.Lookup(a.l));
                    }
                    else values.Add(sig[p] == 'J' ? a.j : (object)a.i);
                }
            }
            Record(member, self, values.ToArray());
        }

        public sealed partial class JniStaticFields
        {
            readonly JniPeerMembers _m;
            internal JniStaticFields(JniPeerMembers m) { _m = m; }
            public bool GetBooleanValue(string encodedMember) => _m.GetField<bool>(encodedMember, null);
            public void SetValue(string encodedMember, bool value) => _m.SetField(encodedMember, null, value);
            public JniObjectReference GetObjectValue(string encodedMember) => _m.GetField<JniObjectReference>(encodedMember, null);
        }

        public sealed partial class JniInstanceFields
        {
            readonly JniPeerMembers _m;
            internal JniInstanceFields(JniPeerMembers m) { _m = m; }
            public int GetInt32Value(string encodedMember, IJavaObject self) => _m.GetField<int>(encodedMember, self);
            public void SetValue(string encodedMember, IJavaObject self, int value) => _m.SetField(encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaObject self, JniObjectReference value) => _m.SetField(encodedMember, self, value);
            public JniObjectReference GetObjectValue(string encodedMember, IJavaObject self) => _m.GetField<JniObjectReference>(encodedMember, self);
        }

        public sealed unsafe partial class JniStaticMethods
        {
            readonly JniPeerMembers _m;
            internal JniStaticMethods(JniPeerMembers m) { _m = m; }
            /// <summary>
            /// Returns a default (null) reference, and InvokeInt32Method returns 0, where the
            /// library would return the Java method's result.
            /// </summary>
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                _m.Invoke(encodedMember, null, parameters);
                return default;
            }
            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters)
            {
                _m.Invoke(encodedMember, null, parameters);
                return 0;
            }
        }

        public sealed unsafe partial class JniInstanceMethods
        {
            readonly JniPeerMembers _m;
            internal JniInstanceMethods(JniPeerMembers m) { _m = m; }
            public int InvokeAbstractInt32Method(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
            {
                _m.Invoke(encodedMember, self, parameters);
                return 0;
            }
            public int InvokeVirtualInt32Method(string encodedMember, IJavaObject self, JniArgumentValue* parameters)
            {
                _m.Invoke(encodedMember, self, parameters);
                return 0;
            }
            public void InvokeVirtualVoidMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => _m.Invoke(encodedMember, self, parameters);
            public void FinishCreateInstance(string constructorSignature, IJavaObject self, JniArgumentValue* parameters) => _m.Invoke(constructorSignature, self, parameters);
        }
    }
}
