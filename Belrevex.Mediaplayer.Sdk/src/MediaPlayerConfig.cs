/*
 * Wraps a Java configuration object that the player's Open call receives. The constructor first
 * creates the Java object with its no-argument constructor, and every property after that is
 * write-only. Each setter forwards its value to the Java setter of the same name through SetInt32
 * or SetString. Nothing is stored on the managed side, so values cannot be read back here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Belrevex.Mediaplayer.Sdk
{
	/// <summary>
	/// The settings a player opens a stream with; each one set is handed to the Java object.
	/// </summary>
	[global::Android.Runtime.Register ("belrevex/mediaplayer/sdk/MediaPlayerConfig", DoNotGenerateAcw=true)]
	public partial class MediaPlayerConfig : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all instances and keyed by the Java class name; every setter below resolves
		/// its Java method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("belrevex/mediaplayer/sdk/MediaPlayerConfig", typeof (MediaPlayerConfig));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register (".ctor", "()V", "")]
		public unsafe MediaPlayerConfig ()
		{
			const string __id = "()V";
			// The no-argument constructor needs no argument array, so null is passed.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Setting DecodingType = 2, for example, becomes SetInt32("setDecodingType.(I)V", 2),
		/// which calls the Java setDecodingType(2).
		/// </summary>
		public int DecodingType { [Register ("setDecodingType", "(I)V", "")] set { SetInt32 ("setDecodingType.(I)V", value); } }

		public int NumberOfCPUCores { [Register ("setNumberOfCPUCores", "(I)V", "")] set { SetInt32 ("setNumberOfCPUCores.(I)V", value); } }

		/// <summary>
		/// String properties go through SetString, which creates a Java string for the value first.
		/// </summary>
		public string ConnectionUrl { [Register ("setConnectionUrl", "(Ljava/lang/String;)V", "")] set { SetString ("setConnectionUrl.(Ljava/lang/String;)V", value); } }

		public int ConnectionNetworkProtocol { [Register ("setConnectionNetworkProtocol", "(I)V", "")] set { SetInt32 ("setConnectionNetworkProtocol.(I)V", value); } }

		public int DataReceiveTimeout { [Register ("setDataReceiveTimeout", "(I)V", "")] set { SetInt32 ("setDataReceiveTimeout.(I)V", value); } }

		public int AspectRatioMode { [Register ("setAspectRatioMode", "(I)V", "")] set { SetInt32 ("setAspectRatioMode.(I)V", value); } }

		public int SynchroEnable { [Register ("setSynchroEnable", "(I)V", "")] set { SetInt32 ("setSynchroEnable.(I)V", value); } }

		public int SynchroNeedDropVideoFrames { [Register ("setSynchroNeedDropVideoFrames", "(I)V", "")] set { SetInt32 ("setSynchroNeedDropVideoFrames.(I)V", value); } }

		public int ConnectionDetectionTime { [Register ("setConnectionDetectionTime", "(I)V", "")] set { SetInt32 ("setConnectionDetectionTime.(I)V", value); } }

		public int ConnectionBufferingType { [Register ("setConnectionBufferingType", "(I)V", "")] set { SetInt32 ("setConnectionBufferingType.(I)V", value); } }

		public int ConnectionBufferingTime { [Register ("setConnectionBufferingTime", "(I)V", "")] set { SetInt32 ("setConnectionBufferingTime.(I)V", value); } }

		public int SSLTLSVersion { [Register ("setSSLTLSVersion", "(I)V", "")] set { SetInt32 ("setSSLTLSVersion.(I)V", value); } }

		public string SSLTLSCipherSiutes { [Register ("setSSLTLSCipherSiutes", "(Ljava/lang/String;)V", "")] set { SetString ("setSSLTLSCipherSiutes.(Ljava/lang/String;)V", value); } }

		public int SSLSessionCacheSize { [Register ("setSSLSessionCacheSize", "(I)V", "")] set { SetInt32 ("setSSLSessionCacheSize.(I)V", value); } }

		public string SSLPEMBuffer { [Register ("setSSLPEMBuffer", "(Ljava/lang/String;)V", "")] set { SetString ("setSSLPEMBuffer.(Ljava/lang/String;)V", value); } }

		/// <summary>
		/// Serves every int setter; the value is passed to the Java method as-is, with no range
		/// check here.
		/// </summary>
		unsafe void SetInt32 (string __id, int value)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		unsafe void SetString (string __id, string value)
		{
			// Turns the managed string into a local Java string reference for the call.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the Java string whether or not the setter throws, so each set leaves no
				// local reference behind.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
