/*
 * Exposes three Java enum types nested in the Java MediaPlayer class to C# as sealed wrapper
 * classes: PlayerContentProviders, PlayerModes and PlayerNotifyCodes. Each wrapper holds a
 * JniPeerMembers table keyed to its Java class. Each member that reaches Java turns a
 * "name.signature" id into a field read or method call through that table. Constant properties
 * read a Java static field on every access, Val calls the Java instance method val, and ValueOf
 * and Values call the Java static lookup methods. Results come back as JNI local references that
 * are handed to managed wrappers with TransferLocalRef, so callers never free them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Belrevex.Mediaplayer.Sdk
{
	public partial class MediaPlayer
	{
		[global::Android.Runtime.Register ("belrevex/mediaplayer/sdk/MediaPlayer$PlayerContentProviders", DoNotGenerateAcw=true)]
		public sealed partial class PlayerContentProviders : global::Java.Lang.Enum {
			/// <summary>
			/// Lookup table tying the Java class name to this managed type. Val, ValueOf and Values
			/// resolve their Java methods through it by "name.signature" ids. Being static
			/// readonly, it is built once, when the type is first used, and shared by all
			/// instances.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("belrevex/mediaplayer/sdk/MediaPlayer$PlayerContentProviders", typeof (PlayerContentProviders));

			/// <summary>
			/// Reports the managed type this table was built for. It is read from _members rather
			/// than from GetType(), so it stays fixed to PlayerContentProviders. The attributes
			/// only hide it from the debugger and the editor.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java constant: javaReference is the JNI handle, and transfer tells
			/// the base class whether to take over, copy or leave that handle. It is internal
			/// because constants reach C# only from Java, through ValueOf and Values here, never by
			/// construction.
			/// </summary>
			internal PlayerContentProviders (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Returns the int that the Java method val yields for this constant. The "abstract"
			/// invoke dispatches virtually on the Java object, so if a constant overrides val in
			/// its own Java body, that override is the one that runs.
			/// </summary>
			[Register ("val", "()I", "")]
			public
			unsafe int Val ()
			{
				const string __id = "val.()I";
				try {
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Finds the constant whose Java name equals name, by calling the Java static valueOf.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lveg/mediaplayer/sdk/MediaPlayer$PlayerContentProviders;", "")]
			public static unsafe global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerContentProviders ValueOf (string name)
			{
				// Copies name into a new Java string held as a JNI local reference. JNI local
				// reference slots are limited, so this one is released in the finally block rather
				// than left until the native frame returns.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// One stack slot matches the single String parameter in the signature. The
					// pointer is valid only inside this method, which is all the call needs, and
					// it avoids a heap allocation.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java's enum valueOf matches the name exactly, case included, and throws
					// IllegalArgumentException when no constant has that name. That Java exception
					// surfaces from this call after the finally block has run.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lveg/mediaplayer/sdk/MediaPlayer$PlayerContentProviders;", __args);
					// TransferLocalRef gives the returned local reference to the wrapper, which
					// owns it from then on; the method keeps no handle of its own to release.
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerContentProviders> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs whether valueOf returned or threw, so the string's local reference is
					// released on both paths.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Returns every constant by calling the Java static values().
			/// </summary>
			[Register ("values", "()[Lveg/mediaplayer/sdk/MediaPlayer$PlayerContentProviders;", "")]
			public static unsafe global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerContentProviders[] Values ()
			{
				const string __id = "values.()[Lveg/mediaplayer/sdk/MediaPlayer$PlayerContentProviders;";
				try {
					// Java's values() returns a new array holding all constants in declaration
					// order. GetArray wraps each element as PlayerContentProviders in a managed
					// array and, with TransferLocalRef, releases the Java array's local reference.
					// The cast is needed because GetArray returns a plain Array. Because the array
					// is new on each call, a caller may change it without touching the enum.
					return (global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerContentProviders[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerContentProviders));
				} finally {
				}
			}

		}
	}
}


namespace Belrevex.Mediaplayer.Sdk
{
	public partial class MediaPlayer
	{
		[global::Android.Runtime.Register ("belrevex/mediaplayer/sdk/MediaPlayer$PlayerModes", DoNotGenerateAcw=true)]
		public sealed partial class PlayerModes : global::Java.Lang.Enum {
			/// <summary>
			/// Same lookup scheme as for content providers but keyed to the PlayerModes Java class,
			/// so every id below resolves only against that class's fields and methods.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("belrevex/mediaplayer/sdk/MediaPlayer$PlayerModes", typeof (PlayerModes));

			/// <summary>
			/// Each constant property reads its Java static field afresh on every get. Nothing is
			/// cached, so each access costs one JNI field read plus wrapping the result.
			/// </summary>
			[Register ("PP_MODE_ALL")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes PpModeAll {
				get {
					// The id splits at its first dot into the Java field name and its JNI type
					// descriptor. A mistake in either half is found only at run time, when the
					// field lookup fails.
					const string __id = "PP_MODE_ALL.Lveg/mediaplayer/sdk/MediaPlayer$PlayerModes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// The local reference from the field read passes to the wrapper, which owns it
					// from here on.
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PP_MODE_AUDIO")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes PpModeAudio {
				get {
					const string __id = "PP_MODE_AUDIO.Lveg/mediaplayer/sdk/MediaPlayer$PlayerModes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Java enum constants are single objects, so repeated reads of this property refer to
			/// the same Java object even though each read goes through JNI again.
			/// </summary>
			[Register ("PP_MODE_RECORD")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes PpModeRecord {
				get {
					const string __id = "PP_MODE_RECORD.Lveg/mediaplayer/sdk/MediaPlayer$PlayerModes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PP_MODE_SUBTITLE")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes PpModeSubtitle {
				get {
					const string __id = "PP_MODE_SUBTITLE.Lveg/mediaplayer/sdk/MediaPlayer$PlayerModes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Values() yields all constants of PlayerModes, which lets callers iterate them
			/// without naming each property.
			/// </summary>
			[Register ("PP_MODE_VIDEO")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes PpModeVideo {
				get {
					const string __id = "PP_MODE_VIDEO.Lveg/mediaplayer/sdk/MediaPlayer$PlayerModes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// JNI class handle for PlayerModes. "new" hides the class_ref inherited from the Java
			/// enum base, so code in this type gets the PlayerModes class. The handle is held by
			/// _members, and callers must not delete it.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns this type's table, so base-class code that asks for peer members resolves
			/// them against PlayerModes rather than against the base enum class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The same class handle as class_ref, exposed through the override that the base class
			/// reads.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports the managed type _members was built for, fixed to PlayerModes whatever the
			/// runtime type of the instance.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used only when a PlayerModes reference arrives from Java, as it does in the constant
			/// properties, ValueOf and Values. transfer decides how the base class treats
			/// javaReference.
			/// </summary>
			internal PlayerModes (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Virtual call of the Java val on this mode constant, resolved through this class's
			/// table. The int comes straight from Java, and nothing here maps it to a property.
			/// </summary>
			[Register ("val", "()I", "")]
			public
			unsafe int Val ()
			{
				const string __id = "val.()I";
				try {
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				} finally {
				}
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lveg/mediaplayer/sdk/MediaPlayer$PlayerModes;", "")]
			public static unsafe global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes ValueOf (string name)
			{
				// As in the content-provider ValueOf, the name becomes a Java string local
				// reference. That reference is freed in finally whether the lookup succeeds or
				// throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// A name that matches no constant, for example "pp_mode_video" in lower case
					// where the constant is PP_MODE_VIDEO, makes Java throw, and no wrapper is
					// created.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lveg/mediaplayer/sdk/MediaPlayer$PlayerModes;", __args);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releasing the string here keeps a failed lookup from leaving a local
					// reference behind.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Each call builds a new managed array from a new Java array, so a caller reading it
			/// in a loop can keep one result instead of calling again.
			/// </summary>
			[Register ("values", "()[Lveg/mediaplayer/sdk/MediaPlayer$PlayerModes;", "")]
			public static unsafe global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes[] Values ()
			{
				const string __id = "values.()[Lveg/mediaplayer/sdk/MediaPlayer$PlayerModes;";
				try {
					// With TransferLocalRef, GetArray releases the Java array's local reference
					// once the elements are wrapped as PlayerModes. The cast turns the returned
					// Array into the typed array.
					return (global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerModes));
				} finally {
				}
			}

		}
	}
}


namespace Belrevex.Mediaplayer.Sdk
{
	public partial class MediaPlayer
	{
		[global::Android.Runtime.Register ("belrevex/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes", DoNotGenerateAcw=true)]
		public sealed partial class PlayerNotifyCodes : global::Java.Lang.Enum {
			/// <summary>
			/// Every notify-code property follows three steps: build the "FIELD.descriptor" id,
			/// read that static field through this class's _members, and wrap the local reference
			/// that comes back.
			/// </summary>
			[Register ("ADP_INIT_FAILED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes AdpInitFailed {
				get {
					// The part after the dot is the field's JNI type descriptor and must name the
					// enum class exactly; a mismatch surfaces only when the field is looked up at
					// run time.
					const string __id = "ADP_INIT_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Each get reads the Java static field again. Code that tests one incoming code
			/// against many of these properties pays one JNI read per property it touches, so
			/// keeping the needed ones in locals avoids repeat reads.
			/// </summary>
			[Register ("ADP_STOPPED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes AdpStopped {
				get {
					const string __id = "ADP_STOPPED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Properties sharing a name prefix, such as the ARP_ ones from here, are separate Java
			/// constants. Nothing in this class groups them beyond their names.
			/// </summary>
			[Register ("ARP_INIT_FAILED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes ArpInitFailed {
				get {
					const string __id = "ARP_INIT_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("ARP_LASTFRAME")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes ArpLastframe {
				get {
					const string __id = "ARP_LASTFRAME.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("ARP_STOPPED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes ArpStopped {
				get {
					const string __id = "ARP_STOPPED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Ownership is the same as for the other codes: the wrapper takes the local reference
			/// from the field read, so the getter releases nothing itself.
			/// </summary>
			[Register ("ARP_VOLUME_DETECTED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes ArpVolumeDetected {
				get {
					const string __id = "ARP_VOLUME_DETECTED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The CP_ entries from here on are listed alphabetically by name. That order need not
			/// match the Java declaration order, so it says nothing about their order in the Java
			/// enum.
			/// </summary>
			[Register ("CP_BUFFER_FILLED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpBufferFilled {
				get {
					const string __id = "CP_BUFFER_FILLED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_CONNECT_AUTH_FAILED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpConnectAuthFailed {
				get {
					const string __id = "CP_CONNECT_AUTH_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_CONNECT_AUTH_SUCCESSFUL")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpConnectAuthSuccessful {
				get {
					const string __id = "CP_CONNECT_AUTH_SUCCESSFUL.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_CONNECT_FAILED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpConnectFailed {
				get {
					const string __id = "CP_CONNECT_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_CONNECT_STARTING")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpConnectStarting {
				get {
					const string __id = "CP_CONNECT_STARTING.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Java enum constants are single objects, so a code received from Java and the value
			/// read here for the same constant refer to one Java object.
			/// </summary>
			[Register ("CP_CONNECT_SUCCESSFUL")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpConnectSuccessful {
				get {
					const string __id = "CP_CONNECT_SUCCESSFUL.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_COOKIE_IS_CHANGED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpCookieIsChanged {
				get {
					const string __id = "CP_COOKIE_IS_CHANGED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_DISCONNECT_SUCCESSFUL")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpDisconnectSuccessful {
				get {
					const string __id = "CP_DISCONNECT_SUCCESSFUL.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_ERROR_DISCONNECTED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpErrorDisconnected {
				get {
					const string __id = "CP_ERROR_DISCONNECTED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_ERROR_NODATA_TIMEOUT")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpErrorNodataTimeout {
				get {
					const string __id = "CP_ERROR_NODATA_TIMEOUT.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// A Java failure while reading the field, such as an unknown field name, surfaces from
			/// this getter as an exception rather than as a null result.
			/// </summary>
			[Register ("CP_INIT_FAILED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpInitFailed {
				get {
					const string __id = "CP_INIT_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_INTERRUPTED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpInterrupted {
				get {
					const string __id = "CP_INTERRUPTED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_RECORD_CLOSED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpRecordClosed {
				get {
					const string __id = "CP_RECORD_CLOSED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_RECORD_STARTED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpRecordStarted {
				get {
					const string __id = "CP_RECORD_STARTED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_RECORD_STOPPED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpRecordStopped {
				get {
					const string __id = "CP_RECORD_STOPPED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_SOURCE_AUDIO_DISCONTINUITY")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpSourceAudioDiscontinuity {
				get {
					const string __id = "CP_SOURCE_AUDIO_DISCONTINUITY.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_SOURCE_VIDEO_DISCONTINUITY")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpSourceVideoDiscontinuity {
				get {
					const string __id = "CP_SOURCE_VIDEO_DISCONTINUITY.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The longest Java name in this class; the C# property name is the same words in
			/// Pascal case, with the underscores dropped.
			/// </summary>
			[Register ("CP_SOURCE_VIDEO_STREAMINFO_NOT_COMPLETE")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpSourceVideoStreaminfoNotComplete {
				get {
					const string __id = "CP_SOURCE_VIDEO_STREAMINFO_NOT_COMPLETE.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_START_BUFFERING")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpStartBuffering {
				get {
					const string __id = "CP_START_BUFFERING.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_STOPPED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpStopped {
				get {
					const string __id = "CP_STOPPED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CP_STOP_BUFFERING")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CpStopBuffering {
				get {
					const string __id = "CP_STOP_BUFFERING.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Like every code here, this one has no managed value of its own; all state stays in
			/// the Java constant, and the wrapper only holds its reference.
			/// </summary>
			[Register ("CRP_STOPPED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes CrpStopped {
				get {
					const string __id = "CRP_STOPPED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The ONVIF_ group starts here and uses the same field-read path as every other group,
			/// with ids resolved only against the PlayerNotifyCodes Java class.
			/// </summary>
			[Register ("ONVIF_CLOSE_SUCCESSFUL")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes OnvifCloseSuccessful {
				get {
					const string __id = "ONVIF_CLOSE_SUCCESSFUL.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("ONVIF_CONNECTED_AUTH_FAILED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes OnvifConnectedAuthFailed {
				get {
					const string __id = "ONVIF_CONNECTED_AUTH_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("ONVIF_CONNECTED_FAILED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes OnvifConnectedFailed {
				get {
					const string __id = "ONVIF_CONNECTED_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("ONVIF_CONNECTED_SUCCESSFUL")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes OnvifConnectedSuccessful {
				get {
					const string __id = "ONVIF_CONNECTED_SUCCESSFUL.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Each build code is a separate constant read on its own. Reading a failure code does
			/// not imply anything about the starting or successful codes next to it.
			/// </summary>
			[Register ("ONVIF_PIPELINE_BUILD_FAILED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes OnvifPipelineBuildFailed {
				get {
					const string __id = "ONVIF_PIPELINE_BUILD_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("ONVIF_PIPELINE_BUILD_STARTING")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes OnvifPipelineBuildStarting {
				get {
					const string __id = "ONVIF_PIPELINE_BUILD_STARTING.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("ONVIF_PIPELINE_BUILD_SUCCESSFUL")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes OnvifPipelineBuildSuccessful {
				get {
					const string __id = "ONVIF_PIPELINE_BUILD_SUCCESSFUL.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("ONVIF_PTZ_IS_SUPPORTED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes OnvifPtzIsSupported {
				get {
					const string __id = "ONVIF_PTZ_IS_SUPPORTED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The PLP_ group starts here, again sorted by name, so build, close and end-of-stream
			/// entries appear alphabetically rather than in any order of events.
			/// </summary>
			[Register ("PLP_BUILD_FAILED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes PlpBuildFailed {
				get {
					const string __id = "PLP_BUILD_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PLP_BUILD_STARTING")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes PlpBuildStarting {
				get {
					const string __id = "PLP_BUILD_STARTING.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PLP_BUILD_SUCCESSFUL")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes PlpBuildSuccessful {
				get {
					const string __id = "PLP_BUILD_SUCCESSFUL.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PLP_CLOSE_FAILED")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes PlpCloseFailed {
				get {
					const string __id = "PLP_CLOSE_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PLP_CLOSE_STARTING")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes PlpCloseStarting {
				get {
					const string __id = "PLP_CLOSE_STARTING.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PLP_CLOSE_SUCCESSFUL")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes PlpCloseSuccessful {
				get {
					const string __id = "PLP_CLOSE_SUCCESSFUL.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Last property in the class. Like the rest, it reads the Java static field on each
			/// get and hands the resulting local reference to the returned wrapper with
			/// TransferLocalRef.
			/// </summary>
			[Register ("PLP_EOS")]
			public static global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes PlpEos {
				get {
					const string __id = "PLP_EOS.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
