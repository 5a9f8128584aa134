/*
 * Exposes three Java enums nested in the MediaPlayer view to managed code as wrapper classes:
 * notification codes, property names and recording flags. Each constant is a static property whose
 * getter reads the matching Java static field through JNI and wraps the returned reference as a
 * managed object. Each class holds one static JniPeerMembers table bound to its Java class name,
 * and every field read and method call in that class goes through it using a "name.descriptor"
 * key. Conversions between constants and integers or names are forwarded to the Java side. The
 * managed code only marshals arguments, keeps them alive for the call and takes ownership of
 * returned references.
 */
using System;
using Android.Runtime;

namespace Belrevex.Mediaplayer.Sdk
{
	public partial class MediaPlayer : global::Android.Widget.FrameLayout
	{
		#region enums

		/// <summary>
		/// Notification codes.
		/// </summary>
		public sealed partial class PlayerNotifyCodes : global::Java.Lang.Enum
		{
			/// <summary>
			/// Wraps the Java constant of the same registered name. The getter does a fresh JNI
			/// static-field read every time it is called, so code that tests many codes can hold
			/// the result in a local instead of re-reading it.
			/// </summary>
			[global::Android.Runtime.Register ("PLP_ERROR")]
			public static PlayerNotifyCodes PlpError
			{
				get
				{
					// The key gives the Java field name before the dot and its JNI type descriptor
					// after it. GetObject then builds the managed wrapper, and with
					// TransferLocalRef it takes over the local reference from the field read and
					// releases it.
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_ERROR.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// JNI handle of the Java class this type is bound to, resolved through the shared
			/// members table. Being internal, it is visible only inside this assembly.
			/// </summary>
			internal static IntPtr class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

			/// <summary>
			/// Gives the binding runtime the same static members table that every field read and
			/// method call in this class uses.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers { get { return _members; } }

			/// <summary>
			/// ThresholdClass and ThresholdType report the Java class and managed type this binding
			/// is registered for. The Java.Lang.Object base uses them when dispatching calls on an
			/// instance.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

			/// <summary>
			/// Wraps an existing Java reference. GetObject calls it when it needs a managed peer
			/// for a returned handle, and transfer says whether the wrapper takes over that
			/// reference.
			/// </summary>
			internal PlayerNotifyCodes(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

			/// <summary>
			/// One table per class, keyed by the Java class name. The new modifier hides the base
			/// class's own table, so lookups here resolve against this enum's Java class.
			/// </summary>
			private static readonly new global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("belrevex/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes", typeof (PlayerNotifyCodes));

			/// <summary>
			/// Asks the Java side for the integer code of a constant. The mapping lives entirely in
			/// Java; this method only marshals the argument and returns the int result.
			/// </summary>
			[global::Android.Runtime.Register ("forType", "(Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;)I", "")]
			public static unsafe int ForType(global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes type)
			{
				try
				{
					// A one-slot argument buffer on the stack, matching the single parameter in
					// the method descriptor. It lives only for the duration of this call.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null argument is sent as a zero handle, which the Java method receives as
					// null. What forType does with null is decided on the Java side.
					__args [0] = new global::Java.Interop.JniArgumentValue(type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
					// The key joins the Java method name and its JNI descriptor. The int result is
					// returned as-is, with no range check here.
					return _members.StaticMethods.InvokeInt32Method("forType.(Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;)I", __args);
				}
				finally
				{
					// Keeps the managed wrapper reachable until the JNI call has returned, so a
					// collection cannot release its handle while Java is still using it. It runs
					// even when the call throws.
					GC.KeepAlive (type);
				}
			}

			/// <summary>
			/// The reverse of ForType: it turns an integer code into the matching constant by
			/// calling Java's static forValue.
			/// </summary>
			[global::Android.Runtime.Register ("forValue", "(I)Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;", "")]
			public static unsafe global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes ForValue(int value)
			{
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The int is passed by value as a JNI jint. Nothing here checks that it names a
				// known code, so the result or failure for an unknown value comes from Java.
				__args [0] = new global::Java.Interop.JniArgumentValue(value);
				// The returned local reference goes to GetObject with TransferLocalRef, so it is
				// released once wrapped. If Java returns null, the handle is zero and GetObject
				// gives back null.
				return global::Java.Lang.Object.GetObject<MediaPlayer.PlayerNotifyCodes> (_members.StaticMethods.InvokeObjectMethod("forValue.(I)Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Looks up a constant by its Java name, for example "PLP_ERROR", through the enum's
			/// valueOf. An unknown name makes the Java side throw, and that surfaces here as a
			/// managed exception.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;", "")]
			public static unsafe global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes ValueOf(string name)
			{
				// Converts the name into a new Java string held as a local reference, which this
				// method owns and must delete.
				IntPtr native_name = JNIEnv.NewString (name);
				try
				{
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue(native_name);
					// __rm holds the local reference to the returned constant until GetObject
					// takes ownership of it on the next line.
					var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;", __args);
					return global::Java.Lang.Object.GetObject<MediaPlayer.PlayerNotifyCodes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					// Frees the temporary name string whether or not the lookup succeeded. Without
					// this, each call would leak one local reference.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Returns all constants in declaration order, as Java's values() does. Each call
			/// builds a new managed array.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;", "")]
			public static unsafe global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerNotifyCodes[] Values()
			{
				// GetArray copies the Java array into a managed array and wraps each element as a
				// PlayerNotifyCodes. TransferLocalRef then releases the Java array reference.
				return (MediaPlayer.PlayerNotifyCodes[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (MediaPlayer.PlayerNotifyCodes));
			}

			[global::Android.Runtime.Register ("PLP_PLAY_STARTING")]
			public static PlayerNotifyCodes PlpPlayStarting
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_PLAY_STARTING.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PLP_PLAY_PAUSE")]
			public static PlayerNotifyCodes PlpPlayPause
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_PLAY_PAUSE.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PLP_TRIAL_VERSION")]
			public static PlayerNotifyCodes PlpTrialVersion
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_TRIAL_VERSION.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PLP_PLAY_SUCCESSFUL")]
			public static PlayerNotifyCodes PlpPlaySuccessful
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_PLAY_SUCCESSFUL.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PLP_PLAY_STOP")]
			public static PlayerNotifyCodes PlpPlayStop
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_PLAY_STOP.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Failure codes are read like the success codes above. Telling them apart is left to
			/// the caller comparing against these constants or their ForType values.
			/// </summary>
			[global::Android.Runtime.Register ("PLP_PLAY_FAILED")]
			public static PlayerNotifyCodes PlpPlayFailed
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_PLAY_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PLP_SEEK_STARTED")]
			public static PlayerNotifyCodes PlpSeekStarted
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_SEEK_STARTED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PLP_SEEK_FAILED")]
			public static PlayerNotifyCodes PlpSeekFailed
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_SEEK_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PLP_SEEK_COMPLETED")]
			public static PlayerNotifyCodes PlpSeekCompleted
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_SEEK_COMPLETED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PLP_PLAY_PLAY")]
			public static PlayerNotifyCodes PlpPlayPlay
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("PLP_PLAY_PLAY.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The constants with the VRP prefix follow. Each reads its own static field, so the
			/// order of these properties has no bearing on the integer codes, which come only from
			/// ForType.
			/// </summary>
			[global::Android.Runtime.Register ("VRP_INIT_FAILED")]
			public static PlayerNotifyCodes VrpInitFailed
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VRP_INIT_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VRP_STOPPED")]
			public static PlayerNotifyCodes VrpStopped
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VRP_STOPPED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VRP_FIRSTFRAME")]
			public static PlayerNotifyCodes VrpFirstframe
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VRP_FIRSTFRAME.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VRP_LASTFRAME")]
			public static PlayerNotifyCodes VrpLastframe
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VRP_LASTFRAME.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VRP_SYNCPOINT")]
			public static PlayerNotifyCodes VrpSyncpoint
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VRP_SYNCPOINT.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VRP_FFRAME_APAUSE")]
			public static PlayerNotifyCodes VrpFframeApause
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VRP_FFRAME_APAUSE.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VRP_SURFACE_LOST")]
			public static PlayerNotifyCodes VrpSurfaceLost
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VRP_SURFACE_LOST.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VRP_SURFACE_ACQUIRE")]
			public static PlayerNotifyCodes VrpSurfaceAcquire
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VRP_SURFACE_ACQUIRE.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VRP_NEED_SURFACE")]
			public static PlayerNotifyCodes VrpNeedSurface
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VRP_NEED_SURFACE.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Properties here can be added, renamed or reordered without affecting Java. Only the
			/// field name in the key must match an existing Java field, or the getter throws on
			/// first access.
			/// </summary>
			[global::Android.Runtime.Register ("VDP_INIT_FAILED")]
			public static PlayerNotifyCodes VdpInitFailed
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VDP_INIT_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VDP_STOPPED")]
			public static PlayerNotifyCodes VdpStopped
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VDP_STOPPED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VDP_CRASH")]
			public static PlayerNotifyCodes VdpCrash
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("VDP_CRASH.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Like every getter in this class, this one needs the Java class to be loadable,
			/// because the first access resolves that class through _members.
			/// </summary>
			[global::Android.Runtime.Register ("SDP_INIT_FAILED")]
			public static PlayerNotifyCodes SdpInitFailed
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("SDP_INIT_FAILED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SDP_STOPPED")]
			public static PlayerNotifyCodes SdpStopped
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("SDP_STOPPED.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SDP_LASTFRAME")]
			public static PlayerNotifyCodes SdpLastframe
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerNotifyCodes>(_members.StaticFields.GetObjectValue("SDP_LASTFRAME.Lveg/mediaplayer/sdk/MediaPlayer$PlayerNotifyCodes;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Property names.
		/// </summary>
		[global::Android.Runtime.Register("belrevex/mediaplayer/sdk/MediaPlayer$PlayerProperties", DoNotGenerateAcw = true)]
		public sealed class PlayerProperties : global::Java.Lang.Enum
		{
			/// <summary>
			/// Property identifiers. Each maps to an integer through Val, which is read from the
			/// Java constant and does not depend on the order of these getters.
			/// </summary>
			[global::Android.Runtime.Register ("PP_PROPERTY_PLP_RTCP_SR")]
			public static PlayerProperties PpPropertyPlpRtcpSr
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_PLP_RTCP_SR.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_PLP_RTCP_RR")]
			public static PlayerProperties PpPropertyPlpRtcpRr
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_PLP_RTCP_RR.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_PLP_PTS_IN_FIRST_RTP")]
			public static PlayerProperties PpPropertyPlpPtsInFirstRtp
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_PLP_PTS_IN_FIRST_RTP.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_PLP_RTCP_PACKAGE")]
			public static PlayerProperties PpPropertyPlpRtcpPackage
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_PLP_RTCP_PACKAGE.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_PLP_PTS_IN_RANGE")]
			public static PlayerProperties PpPropertyPlpPtsInRange
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_PLP_PTS_IN_RANGE.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Read the same way as the other properties: a static field lookup on each access,
			/// wrapped with TransferLocalRef.
			/// </summary>
			[global::Android.Runtime.Register ("PP_PROPERTY_BACKWARD_AUDIO_FORMAT")]
			public static PlayerProperties PpPropertyBackwardAudioFormat
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_BACKWARD_AUDIO_FORMAT.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_PLP_RESPONSE_CODE")]
			public static PlayerProperties PpPropertyPlpResponseCode
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_PLP_RESPONSE_CODE.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_PLP_RESPONSE_TEXT")]
			public static PlayerProperties PpPropertyPlpResponseText
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_PLP_RESPONSE_TEXT.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_PLP_LAST_ERROR")]
			public static PlayerProperties PpPropertyPlpLastError
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_PLP_LAST_ERROR.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_PLP_COOKIE")]
			public static PlayerProperties PpPropertyPlpCookie
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_PLP_COOKIE.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_RENDERED_VIDEO_FRAMES")]
			public static PlayerProperties PpPropertyRenderedVideoFrames
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_RENDERED_VIDEO_FRAMES.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_AUDIO_NOTCH_FILTER")]
			public static PlayerProperties PpPropertyAudioNotchFilter
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_AUDIO_NOTCH_FILTER.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_AUDIO_VOLUME_MEAN")]
			public static PlayerProperties PpPropertyAudioVolumeMean
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_AUDIO_VOLUME_MEAN.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PP_PROPERTY_AUDIO_VOLUME_MAX")]
			public static PlayerProperties PpPropertyAudioVolumeMax
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerProperties>(_members.StaticFields.GetObjectValue("PP_PROPERTY_AUDIO_VOLUME_MAX.Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same JNI class handle helper as in PlayerNotifyCodes, but resolved through this
			/// class's own members table.
			/// </summary>
			internal static IntPtr class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers { get { return _members; } }

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }

			[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

			/// <summary>
			/// Wraps an existing Java reference when GetObject needs a managed PlayerProperties for
			/// a returned handle. The transfer argument decides who owns that reference.
			/// </summary>
			internal PlayerProperties(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

			/// <summary>
			/// Bound to the PlayerProperties Java class. Every field key and method key in this
			/// class is resolved against this table.
			/// </summary>
			private static readonly new global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("belrevex/mediaplayer/sdk/MediaPlayer$PlayerProperties", typeof (PlayerProperties));

			/// <summary>
			/// Returns the integer code carried by the Java constant. This is an instance call on
			/// the constant itself, unlike PlayerNotifyCodes, which maps codes through the static
			/// ForType and ForValue.
			/// </summary>
			[global::Android.Runtime.Register ("val", "()I", "")]
			public unsafe int Val()
			{
				// Invokes val through a virtual JNI call on this object's handle with no
				// arguments, so the result is whatever the Java enum constant defines.
				return _members.InstanceMethods.InvokeAbstractInt32Method("val.()I", this, null);
			}

			/// <summary>
			/// Same name lookup as PlayerNotifyCodes.ValueOf, but against the PlayerProperties Java
			/// class. An unknown name throws from the Java side.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;", "")]
			public static unsafe global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerProperties ValueOf(string name)
			{
				// The temporary Java string for the name is owned here and deleted in the finally
				// block, even when the lookup throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try
				{
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue(native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;", __args);
					return global::Java.Lang.Object.GetObject<MediaPlayer.PlayerProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;", "")]
			public static unsafe global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerProperties[] Values()
			{
				// Copies the Java array of all property constants into a new managed array, then
				// releases the array reference.
				return (MediaPlayer.PlayerProperties[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lveg/mediaplayer/sdk/MediaPlayer$PlayerProperties;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (MediaPlayer.PlayerProperties));
			}

		}

		/// <summary>
		/// Recording flags.
		/// </summary>
		[global::Android.Runtime.Register("belrevex/mediaplayer/sdk/MediaPlayer$PlayerRecordFlags", DoNotGenerateAcw = true)]
		public sealed partial class PlayerRecordFlags : global::Java.Lang.Enum
		{
			/// <summary>
			/// Each constant is read by a static field lookup on every access, the same way as in
			/// the other two enums.
			/// </summary>
			[global::Android.Runtime.Register ("PP_RECORD_AUTO_START")]
			public static PlayerRecordFlags PpRecordAutoStart
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerRecordFlags>(_members.StaticFields.GetObjectValue("PP_RECORD_AUTO_START.Lveg/mediaplayer/sdk/MediaPlayer$PlayerRecordFlags;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// User specifies time span.
			/// </summary>
			[global::Android.Runtime.Register ("PP_RECORD_DEFINED_DURATION")]
			public static PlayerRecordFlags PpRecordDefinedDuration
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerRecordFlags>(_members.StaticFields.GetObjectValue("PP_RECORD_DEFINED_DURATION.Lveg/mediaplayer/sdk/MediaPlayer$PlayerRecordFlags;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Like the other flags, this is a Java enum constant, not an integer bit, so it cannot
			/// be combined with | in managed code.
			/// </summary>
			[global::Android.Runtime.Register ("PP_RECORD_DISABLE_AUDIO")]
			public static PlayerRecordFlags PpRecordDisableAudio
			{
				get
				{
					return global::Java.Lang.Object.GetObject<PlayerRecordFlags>(_members.StaticFields.GetObjectValue("PP_RECORD_DISABLE_AUDIO.Lveg/mediaplayer/sdk/MediaPlayer$PlayerRecordFlags;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
		#endregion
	}
}
