/*
 * Lets managed code drive the Java player view. Every constructor and method reaches the Java
 * class through one static member table, which finds each Java method by a "name.signature" key.
 * Each call packs its arguments into a JNI argument array on the stack and calls through the
 * table. Afterwards it deletes any local JNI reference it made and keeps the managed arguments
 * alive until the call has returned. Two private helpers carry the one-argument audio-track and
 * surface-holder callbacks, and the nested types map the Java class's nested classes and
 * interfaces.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Belrevex.Mediaplayer.Sdk
{
	/// <summary>
	/// The player view's member table, constructors and the listener methods it implements; each
	/// call goes to the Java player through the member table.
	/// </summary>
	public partial class MediaPlayer
	{
		/// <summary>
		/// Static, so every instance shares one table, keyed by the Java class name; all the calls
		/// below resolve their Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("belrevex/mediaplayer/sdk/MediaPlayer", typeof (MediaPlayer));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java object machinery this class's table, so its calls resolve
			// against the Java player class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The Java class that goes with ThresholdType below, read from the same table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type the table was created for, used by the runtime together with
			// ThresholdClass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says who owns the incoming handle.
		/// </summary>
		protected MediaPlayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MediaPlayer (global::Android.Content.Context p0) : base (p0)
		{
			// The key is just the constructor's JNI signature: one Context argument, void result.
			const string __id = "(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a null JNI reference; any other context is cast to
				// Java.Lang.Object to read its handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Runs the Java constructor that matches __id for this managed instance, with the
				// packed arguments.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the context from being collected while its handle is still in use by the
				// JNI call.
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe MediaPlayer (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (p0, p1)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			// The attribute set is an interface that need not be a Java.Lang.Object, so it is
			// turned into a local JNI reference instead of read through a Handle.
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The local reference must be freed here, on success or failure; otherwise each
				// construction would leave a local reference behind.
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		[Register ("doFrame", "(J)V", "")]
		public virtual unsafe void DoFrame (long p0)
		{
			// "(J)V" means one Java long argument and no result; p0 goes through unchanged.
			const string __id = "doFrame.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The int the Java method returns comes back unchanged; what its values mean is decided on
		/// the Java side.
		/// </summary>
		[Register ("Open", "(Lveg/mediaplayer/sdk/MediaPlayerConfig;Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallback;)I", "")]
		public virtual unsafe int Open (global::Belrevex.Mediaplayer.Sdk.MediaPlayerConfig p0, global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallback p1)
		{
			const string __id = "Open.(Lveg/mediaplayer/sdk/MediaPlayerConfig;Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallback;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null config or callback is sent as a null reference rather than rejected here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		[Register ("onMarkerReached", "(Landroid/media/AudioTrack;)V", "")]
		public virtual unsafe void OnMarkerReached (global::Android.Media.AudioTrack p0)
		{
			// Shares its argument handling with OnPeriodicNotification through
			// InvokeWithAudioTrack; only the method key differs.
			InvokeWithAudioTrack ("onMarkerReached.(Landroid/media/AudioTrack;)V", p0);
		}

		[Register ("onPeriodicNotification", "(Landroid/media/AudioTrack;)V", "")]
		public virtual unsafe void OnPeriodicNotification (global::Android.Media.AudioTrack p0)
		{
			InvokeWithAudioTrack ("onPeriodicNotification.(Landroid/media/AudioTrack;)V", p0);
		}

		[Register ("surfaceChanged", "(Landroid/view/SurfaceHolder;III)V", "")]
		public virtual unsafe void SurfaceChanged (global::Android.Views.ISurfaceHolder p0, [global::Android.Runtime.GeneratedEnum] global::Android.Graphics.Format p1, int p2, int p3)
		{
			const string __id = "surfaceChanged.(Landroid/view/SurfaceHolder;III)V";
			// Same local-reference handling as the two-argument constructor, since the holder is
			// an interface.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((int) p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("surfaceCreated", "(Landroid/view/SurfaceHolder;)V", "")]
		public virtual unsafe void SurfaceCreated (global::Android.Views.ISurfaceHolder p0)
		{
			// surfaceCreated, surfaceDestroyed and surfaceRedrawNeeded all go through
			// InvokeWithSurfaceHolder; only the method key differs.
			InvokeWithSurfaceHolder ("surfaceCreated.(Landroid/view/SurfaceHolder;)V", p0);
		}

		[Register ("surfaceDestroyed", "(Landroid/view/SurfaceHolder;)V", "")]
		public virtual unsafe void SurfaceDestroyed (global::Android.Views.ISurfaceHolder p0)
		{
			InvokeWithSurfaceHolder ("surfaceDestroyed.(Landroid/view/SurfaceHolder;)V", p0);
		}

		[Register ("surfaceRedrawNeeded", "(Landroid/view/SurfaceHolder;)V", "")]
		public virtual unsafe void SurfaceRedrawNeeded (global::Android.Views.ISurfaceHolder p0)
		{
			InvokeWithSurfaceHolder ("surfaceRedrawNeeded.(Landroid/view/SurfaceHolder;)V", p0);
		}

		/// <summary>
		/// AudioTrack is a Java.Lang.Object, so its Handle is used directly and there is no local
		/// reference to delete afterwards.
		/// </summary>
		unsafe void InvokeWithAudioTrack (string __id, global::Android.Media.AudioTrack p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		unsafe void InvokeWithSurfaceHolder (string __id, global::Android.Views.ISurfaceHolder p0)
		{
			// Each call makes its own local reference and deletes it in the finally block, even
			// when the Java call throws.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("belrevex/mediaplayer/sdk/MediaPlayer$MediaPlayerCallback", "", "")]
		public partial interface IMediaPlayerCallback : IJavaObject {
		}

		[Register ("belrevex/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackData", "", "")]
		public partial interface IMediaPlayerCallbackData : IJavaObject {
		}

		[Register ("belrevex/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackSubtitle", "", "")]
		public partial interface IMediaPlayerCallbackSubtitle : IJavaObject {
		}

		[Register ("belrevex/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackTimeshift", "", "")]
		public partial interface IMediaPlayerCallbackTimeshift : IJavaObject {
		}

		[Register ("belrevex/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackVideoAspects", "", "")]
		public partial interface IMediaPlayerCallbackVideoAspects : IJavaObject {
		}

		[Register ("belrevex/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackWebRTC", "", "")]
		public partial interface IMediaPlayerCallbackWebRTC : IJavaObject {
		}

		public sealed partial class PlayerRecordFlags {
			/// <summary>
			/// The nested class has its own table, keyed by its Java name, which the three
			/// overrides below return from.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("belrevex/mediaplayer/sdk/MediaPlayer$PlayerRecordFlags", typeof (PlayerRecordFlags));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only the binding itself wraps existing Java instances of this class.
			/// </summary>
			internal PlayerRecordFlags (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("belrevex/mediaplayer/sdk/MediaPlayer$PlayerCallbackDataConfig", DoNotGenerateAcw=true)]
		public partial class PlayerCallbackDataConfig : global::Java.Lang.Object {
			/// <summary>
			/// Only wraps existing Java objects; this class has no constructor that creates a new
			/// one.
			/// </summary>
			protected PlayerCallbackDataConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
