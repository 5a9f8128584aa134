/*
 * Exposes a Java media player view, which extends FrameLayout, to managed code and lets managed
 * code read and write that Java object's fields. A long block of static Delegate slots, one per
 * Java method, comes first, followed by properties that each go to the Java field on every access,
 * so no value is kept on the managed side. Every field access goes through _members with a key of
 * the form name.signature. For object-valued fields, getters pass ownership of the returned local
 * reference to the wrapper they hand back, and setters delete their temporary reference once the
 * field holds the value. The class also implements the Android interfaces for AudioTrack position
 * updates, Choreographer frames and surface holder events.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Belrevex.Mediaplayer.Sdk {

	// Metadata.xml XPath class reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']"
	[global::Android.Runtime.RegisterAttribute ("belrevex/mediaplayer/sdk/MediaPlayer", DoNotGenerateAcw=true)]
	public partial class MediaPlayer : global::Android.Widget.FrameLayout, global::Android.Media.AudioTrack.IOnPlaybackPositionUpdateListener, global::Android.Views.Choreographer.IFrameCallback, global::Android.Views.ISurfaceHolderCallback, global::Android.Views.ISurfaceHolderCallback2 {
		static Delegate cb_getAspectRatioMoveModeAvailableDirections;
		static Delegate cb_getConfig;
		static Delegate cb_GetDataBitrateOnSource;
		static Delegate cb_GetDataDelayOnSource;
		static Delegate cb_GetDroppedFrame;
		static Delegate cb_getInternalBuffersState;
		static Delegate cb_getInternalHeight;
		static Delegate cb_getInternalWidth;
		static Delegate cb_IsHardwareDecoding;
		static Delegate cb_getLiveStreamPosition;
		/// <summary>
		/// Slots with no suffix belong to Java methods that take no parameters, such as getPath,
		/// getState or getVideoWidth here.
		/// </summary>
		static Delegate cb_getPath;
		static Delegate cb_GetReadySurface;
		static Delegate cb_getRenderPosition;
		static Delegate cb_GetStatBitrate;
		static Delegate cb_GetStatFPS;
		static Delegate cb_GetStatPercFree;
		static Delegate cb_getState;
		static Delegate cb_getStreamDuration;
		static Delegate cb_getStreamInfo;
		static Delegate cb_getStreamPosition;
		static Delegate cb_getStreamPrebufferTime;
		static Delegate cb_getSurfaceView;
		static Delegate cb_getTempDirPath;
		static Delegate cb_getTextureView;
		static Delegate cb_getVideoHeight;
		static Delegate cb_getVideoWidth;
		static Delegate cb_AddImageSubtitleView;
		static Delegate cb_AddLogoView;
		static Delegate cb_AddTextSubtitleView;
		/// <summary>
		/// Slots for methods with parameters can be read back into a Java signature. For example,
		/// AddVideoView_Landroid_content_Context_I takes an android.content.Context followed by an
		/// int.
		/// </summary>
		static Delegate cb_AddVideoView_Landroid_content_Context_I;
		static Delegate cb_AudioGetCount;
		static Delegate cb_AudioGetSelected;
		static Delegate cb_AudioSelect_I;
		static Delegate cb_Close;
		static Delegate cb_CreateImageSubtitleView_Landroid_content_Context_;
		static Delegate cb_CreateLogoView_Landroid_content_Context_;
		static Delegate cb_CreateTextSubtitleView_Landroid_content_Context_I;
		static Delegate cb_DrawReadyFrame;
		static Delegate cb_InitLatencyControl;
		static Delegate cb_OnAudioSourceFrameAvailable_Ljava_nio_ByteBuffer_IJJII;
		static Delegate cb_OnReceiveSubtitle_Ljava_nio_ByteBuffer_IJJIIIIIII;
		static Delegate cb_OnTimeshiftEndPrebufferng_J;
		static Delegate cb_OnTimeshiftProgressPrebufferng_J;
		static Delegate cb_OnTimeshiftStartPrebufferng_J;
		static Delegate cb_OnVideoRendererFrameAvailable_Ljava_nio_ByteBuffer_ILjava_lang_String_IIIJI;
		static Delegate cb_OnVideoSourceFrameAvailable_Ljava_nio_ByteBuffer_IJJII;
		static Delegate cb_OnWebRTCAnswerAvailable_Ljava_lang_String_;
		static Delegate cb_OnWebRTCIceCandidateAvailable_Ljava_lang_String_I;
		static Delegate cb_OnWebRTCOfferAvailable_Ljava_lang_String_;
		/// <summary>
		/// The three Open overloads differ only by their suffixes: a path string with a run of int
		/// options and a callback; a path with one int and a callback; or a config object with a
		/// callback. Two fields with the same name would not compile, so each overload needs its
		/// own distinct suffix.
		/// </summary>
		static Delegate cb_Open_Ljava_lang_String_IIIIIIIIIIILveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallback_;
		static Delegate cb_Open_Ljava_lang_String_ILveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallback_;
		static Delegate cb_Open_Lveg_mediaplayer_sdk_MediaPlayerConfig_Lveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallback_;
		static Delegate cb_OpenAsPreview_Ljava_lang_String_ILveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallback_;
		static Delegate cb_PTZPreset_Lveg_mediaplayer_sdk_MediaPlayer_OnvifPTZPresetCommands_I;
		static Delegate cb_PTZStop_II;
		static Delegate cb_PTZ_AbsoluteMove_FFFF;
		static Delegate cb_PTZ_ContinuousMove_FF;
		static Delegate cb_PTZ_RelativeMove_FFFF;
		static Delegate cb_PTZ_Zoom_F;
		static Delegate cb_Pause;
		static Delegate cb_PauseFlush;
		static Delegate cb_PauseWithBuffering;
		/// <summary>
		/// Play has a form with no parameters and a form that takes one int, so it needs two slots.
		/// </summary>
		static Delegate cb_Play;
		static Delegate cb_Play_I;
		static Delegate cb_RecordGetFileName_I;
		static Delegate cb_RecordGetStat_I;
		static Delegate cb_RecordSetup_Ljava_lang_String_IIILjava_lang_String_;
		static Delegate cb_RecordStart;
		static Delegate cb_RecordStop;
		static Delegate cb_RemoveLogoView;
		static Delegate cb_RemoveSubtitleView;
		static Delegate cb_ShowLogo;
		static Delegate cb_Stop;
		static Delegate cb_SubtitleGetCount;
		static Delegate cb_SubtitleGetSelected;
		static Delegate cb_SubtitleSelect_I;
		static Delegate cb_SubtitleSourceAdd_Ljava_lang_String_;
		static Delegate cb_SubtitleSourceRemove_Ljava_lang_String_;
		/// <summary>
		/// UpdateView likewise has a form with no parameters and a form that takes a boolean,
		/// marked Z.
		/// </summary>
		static Delegate cb_UpdateView;
		static Delegate cb_UpdateView_Z;
		static Delegate cb_UpdateViewSizes_II;
		static Delegate cb__load_play_segments_arrayJLveg_mediaplayer_sdk_MediaPlayerConfig_;
		static Delegate cb_abrChangeStream_I;
		static Delegate cb_abrCheckBitrateAndChangeStream;
		static Delegate cb_abrClose;
		static Delegate cb_abrGetHLSStreams;
		static Delegate cb_abrGetListStreams;
		static Delegate cb_abrSetCurrentId_I;
		static Delegate cb_addPlaySegment_Lveg_mediaplayer_sdk_PlaySegment_;
		static Delegate cb_adrGetCurrentId;
		static Delegate cb_applyConfig;
		static Delegate cb_audioPutBackwardAudio_Ljava_nio_ByteBuffer_IJ;
		static Delegate cb_audioTrackGetDeviceOutputSampleRate;
		static Delegate cb_audioTrackGetFrameCount;
		static Delegate cb_audioTrackInit_IIII;
		static Delegate cb_audioTrackQuit;
		static Delegate cb_audioTrackRestart_IIII;
		static Delegate cb_audioTrackWriteByteBuffer_Ljava_nio_ByteBuffer_I;
		static Delegate cb_audioTrackWriteShortBuffer_arrayS;
		static Delegate cb_backgroundColor_I;
		static Delegate cb_clearLayout;
		static Delegate cb_closeMediaCodec;
		/// <summary>
		/// doFrame takes a single long (J), which matches Choreographer.IFrameCallback, one of the
		/// interfaces the class declares. Android passes the frame time in nanoseconds to that
		/// callback.
		/// </summary>
		static Delegate cb_doFrame_J;
		static Delegate cb_drawAddObjectOverVideo_Landroid_graphics_drawable_Drawable_Landroid_graphics_Rect_;
		static Delegate cb_drawGetObjects;
		static Delegate cb_drawRefreshAllObjectsOnVideo;
		static Delegate cb_drawRemoveAllObjectsFromVideo;
		static Delegate cb_drawRemoveObjectFromVideo_Landroid_graphics_drawable_Drawable_;
		static Delegate cb_getPlayerCallbackDataConfig;
		static Delegate cb_getPropBinary_Lveg_mediaplayer_sdk_MediaPlayer_PlayerProperties_;
		static Delegate cb_getPropInt_Lveg_mediaplayer_sdk_MediaPlayer_PlayerProperties_;
		static Delegate cb_getPropString_Lveg_mediaplayer_sdk_MediaPlayer_PlayerProperties_;
		static Delegate cb_getVideoShot_II;
		static Delegate cb_handleDoubleTap;
		static Delegate cb_handleDoubleTap_Z;
		static Delegate cb_handleMoveContinue_II;
		static Delegate cb_handlePause;
		static Delegate cb_handleResume;
		static Delegate cb_handleTouchBegin_II;
		static Delegate cb_handleTouchEnd_II;
		static Delegate cb_handleZoom_Z;
		/// <summary>
		/// Every nativeOnvif and nativePlayer slot begins its suffix with arrayJ. So the first
		/// parameter of each of those Java methods is a long array, and it comes before the
		/// arguments specific to each call.
		/// </summary>
		static Delegate cb_nativeOnvifPTZAbsoluteMove_arrayJIFFIFFF;
		static Delegate cb_nativeOnvifPTZControl_arrayJIIFFF;
		static Delegate cb_nativeOnvifPTZPreset_arrayJII;
		static Delegate cb_nativeOnvifPTZRelativeMove_arrayJIFFIFFF;
		static Delegate cb_nativeOnvifPTZStop_arrayJII;
		static Delegate cb_nativePlayerAudioGetCount_arrayJ;
		static Delegate cb_nativePlayerAudioGetSelected_arrayJ;
		static Delegate cb_nativePlayerAudioSelect_arrayJI;
		static Delegate cb_nativePlayerBitrateOnSource_arrayJ;
		static Delegate cb_nativePlayerCallbackDataInfo_arrayJIIIII;
		static Delegate cb_nativePlayerClose_arrayJ;
		static Delegate cb_nativePlayerDataDelayOnSource_arrayJ;
		static Delegate cb_nativePlayerDroppedFrames_arrayJ;
		static Delegate cb_nativePlayerGetAspectRatioSizes_arrayJIIIIarrayIarrayIarrayIarrayII;
		static Delegate cb_nativePlayerGetInternalBuffersState_arrayJarrayIarrayIarrayIarrayIarrayIarrayIarrayIarrayIarrayIarrayIarrayIarrayI;
		static Delegate cb_nativePlayerGetLiveStreamPosition_arrayJarrayJarrayJarrayJarrayJarrayIarrayJarrayJarrayJarrayJarrayI;
		static Delegate cb_nativePlayerGetPropBinary_arrayJILjava_nio_ByteBuffer_;
		static Delegate cb_nativePlayerGetPropInt_arrayJI;
		static Delegate cb_nativePlayerGetPropString_arrayJI;
		static Delegate cb_nativePlayerGetRendererPosition_arrayJarrayJ;
		static Delegate cb_nativePlayerGetState_arrayJ;
		static Delegate cb_nativePlayerGetStreamInfo_arrayJ;
		static Delegate cb_nativePlayerGetStreamPosition_arrayJarrayJarrayJ;
		static Delegate cb_nativePlayerGetStreamPrebuffer_arrayJarrayJ;
		static Delegate cb_nativePlayerGetVideoSize_arrayJarrayIarrayI;
		static Delegate cb_nativePlayerInit_arrayJLveg_mediaplayer_sdk_MediaPlayer_;
		static Delegate cb_nativePlayerInterrupt_arrayJ;
		static Delegate cb_nativePlayerInterruptOnlySource_arrayJ;
		static Delegate cb_nativePlayerIsHardwareDecoding_arrayJ;
		static Delegate cb_nativePlayerIsPlaying_arrayJ;
		static Delegate cb_nativePlayerOpen_arrayJLjava_lang_String_II;
		static Delegate cb_nativePlayerOpenAsPreview_arrayJLjava_lang_String_II;
		static Delegate cb_nativePlayerPause_arrayJ;
		static Delegate cb_nativePlayerPauseBuffering_arrayJ;
		static Delegate cb_nativePlayerPauseFlush_arrayJ;
		static Delegate cb_nativePlayerPlay_arrayJI;
		static Delegate cb_nativePlayerPutBackwardAudio_arrayJLjava_nio_ByteBuffer_IJ;
		static Delegate cb_nativePlayerRecordGetFileName_arrayJI;
		static Delegate cb_nativePlayerRecordGetStat_arrayJIarrayJ;
		static Delegate cb_nativePlayerRecordSetOptions_arrayJLjava_lang_String_IIIILjava_lang_String_;
		static Delegate cb_nativePlayerRecordSetTrimPositions_arrayJJJ;
		static Delegate cb_nativePlayerRecordStart_arrayJ;
		static Delegate cb_nativePlayerRecordStop_arrayJ;
		static Delegate cb_nativePlayerResize_arrayJIIIIIIIIIIII;
		static Delegate cb_nativePlayerSegmentAdd_arrayJLjava_lang_String_Ljava_lang_String_JJJJJ;
		static Delegate cb_nativePlayerSegmentRemove_arrayJLjava_lang_String_J;
		static Delegate cb_nativePlayerSetAudioOnly_arrayJI;
		static Delegate cb_nativePlayerSetCallback_arrayJLveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallback_;
		static Delegate cb_nativePlayerSetExternalMediaCodec_arrayJLandroid_media_MediaFormat_Landroid_media_MediaCodec_;
		static Delegate cb_nativePlayerSetFFRate_arrayJI;
		static Delegate cb_nativePlayerSetInternalBufferSizes_arrayJIIIIIIII;
		static Delegate cb_nativePlayerSetLiveStreamPosition_arrayJJ;
		/// <summary>
		/// This is the longest suffix. It mixes ints, strings, a long, a double and a string array
		/// (arrayLjava_lang_String_), and the Java method receives them in exactly this order.
		/// </summary>
		static Delegate cb_nativePlayerSetOptions_arrayJIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIILjava_lang_String_JILjava_lang_String_Ljava_lang_String_Ljava_lang_String_IIIIIIIIIarrayLjava_lang_String_IIDILjava_lang_String_Ljava_lang_String_ILjava_lang_String_IIIIIILjava_lang_String_II;
		static Delegate cb_nativePlayerSetRecordOnly_arrayJI;
		static Delegate cb_nativePlayerSetRtspPlaybackScale_arrayJD;
		static Delegate cb_nativePlayerSetStreamPosition_arrayJJI;
		static Delegate cb_nativePlayerSetSurface_arrayJLandroid_view_Surface_;
		static Delegate cb_nativePlayerSetTimeshiftOptions_arrayJIIIIILjava_lang_String_;
		static Delegate cb_nativePlayerSetVolumeBoost_arrayJI;
		static Delegate cb_nativePlayerStartVolumeDetect_arrayJI;
		static Delegate cb_nativePlayerStatGetBitrate_arrayJ;
		static Delegate cb_nativePlayerStatGetFPS_arrayJ;
		static Delegate cb_nativePlayerStatGetPercFree_arrayJ;
		static Delegate cb_nativePlayerStop_arrayJ;
		static Delegate cb_nativePlayerSubtitleGetCount_arrayJ;
		static Delegate cb_nativePlayerSubtitleGetSelected_arrayJ;
		static Delegate cb_nativePlayerSubtitleSelect_arrayJII;
		static Delegate cb_nativePlayerSubtitleSourceAdd_arrayJLjava_lang_String_;
		static Delegate cb_nativePlayerSubtitleSourceRemove_arrayJLjava_lang_String_;
		static Delegate cb_nativePlayerUninit_arrayJ;
		static Delegate cb_nativePlayerVsyncEnable_arrayJI;
		static Delegate cb_nativePlayerVsyncSetCurrentTime_arrayJJ;
		static Delegate cb_nativePlayerWebRTC_Answer_arrayJLjava_lang_String_;
		static Delegate cb_nativePlayerWebRTC_iceCandidate_arrayJLjava_lang_String_I;
		static Delegate cb_nativePlayerWebRTC_remoteOffer_arrayJLjava_lang_String_;
		static Delegate cb_nativePlayerWebRTC_requestOffer_arrayJ;
		static Delegate cb_notifyFirstVideoFrame;
		static Delegate cb_notifySourceMetadataReady_Ljava_lang_String_IILjava_nio_ByteBuffer_I;
		static Delegate cb_notifyStartDecoderSearch;
		static Delegate cb_notifyStopDecoderSearch;
		static Delegate cb_onDestroy;
		static Delegate cb_onDraw_Landroid_graphics_Canvas_;
		static Delegate cb_onLowMemory;
		/// <summary>
		/// onMarkerReached and onPeriodicNotification each receive the android.media.AudioTrack
		/// that raised them. This matches AudioTrack.IOnPlaybackPositionUpdateListener, which the
		/// class implements.
		/// </summary>
		static Delegate cb_onMarkerReached_Landroid_media_AudioTrack_;
		static Delegate cb_onPause;
		static Delegate cb_onPeriodicNotification_Landroid_media_AudioTrack_;
		static Delegate cb_onResume;
		static Delegate cb_onStart;
		static Delegate cb_onStop;
		static Delegate cb_openMediaCodec_Landroid_view_Surface_Ljava_lang_String_IILjava_nio_ByteBuffer_;
		static Delegate cb_removePlaySegment_Lveg_mediaplayer_sdk_PlaySegment_;
		static Delegate cb_reopenMediaCodec_Landroid_view_Surface_;
		static Delegate cb_setFFRate_I;
		static Delegate cb_setKey_Ljava_lang_String_;
		static Delegate cb_setLiveStreamPath_Ljava_lang_String_;
		static Delegate cb_setLiveStreamPosition_J;
		static Delegate cb_setOnDataListener_Lveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallbackData_;
		static Delegate cb_setOnDataListener_Lveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallbackData_I;
		static Delegate cb_setOnDataListener_Lveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallbackData_ILveg_mediaplayer_sdk_MediaPlayer_PlayerCallbackDataConfig_;
		static Delegate cb_setOnSubtitleListener_Lveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallbackSubtitle_;
		static Delegate cb_setOnTimeshiftListener_Lveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallbackTimeshift_;
		static Delegate cb_setOnVideoAspectsListener_Lveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallbackVideoAspects_;
		static Delegate cb_setPlayerMode_I;
		static Delegate cb_setRtspPlaybackScale_D;
		static Delegate cb_setStartLiveStreamPosition_J;
		static Delegate cb_setStreamPosition_J;
		static Delegate cb_setSurface_Landroid_view_Surface_;
		static Delegate cb_setSurface_Landroid_view_Surface_II;
		static Delegate cb_setSurface_Landroid_view_View_Landroid_view_Surface_;
		static Delegate cb_setSurfaceAndRunMediaCodecInOpenThreadContext_Landroid_view_Surface_Z;
		static Delegate cb_setVolumeBoost_I;
		static Delegate cb_setWebRTCListener_Lveg_mediaplayer_sdk_MediaPlayer_MediaPlayerCallbackWebRTC_;
		static Delegate cb_setWebRTC_answer_Ljava_lang_String_;
		static Delegate cb_setWebRTC_iceCandidate_Ljava_lang_String_I;
		static Delegate cb_setWebRTC_remoteOffer_Ljava_lang_String_;
		static Delegate cb_setWebRTC_requestOfferAsync;
		static Delegate cb_startChoreographer;
		static Delegate cb_startVolumeDetect_I;
		/// <summary>
		/// All four take an android.view.SurfaceHolder. surfaceChanged also takes three ints,
		/// matching the format, width and height arguments of ISurfaceHolderCallback.
		/// surfaceRedrawNeeded comes from ISurfaceHolderCallback2, the second surface interface the
		/// class declares.
		/// </summary>
		static Delegate cb_surfaceChanged_Landroid_view_SurfaceHolder_III;
		static Delegate cb_surfaceCreated_Landroid_view_SurfaceHolder_;
		static Delegate cb_surfaceDestroyed_Landroid_view_SurfaceHolder_;
		static Delegate cb_surfaceRedrawNeeded_Landroid_view_SurfaceHolder_;
		static Delegate cb_toggleMute_Z;
		static Delegate cb_updateSizesAndAspects;

		/// <summary>
		/// Backed by a static Java boolean field, so a write here affects every MediaPlayer in the
		/// app's Java runtime, not just one instance. A read always goes to Java rather than to a
		/// managed copy.
		/// </summary>
		[Android.Runtime.Register ("USE_TEXTUREVIEW")]
		public static bool UseTextureview {
			get {
				// The key USE_TEXTUREVIEW.Z joins the Java field name and its JNI type, where Z
				// means boolean. Both parts must match the Java declaration exactly, or the field
				// lookup fails at run time instead of at compile time.
				return _members.StaticFields.GetBooleanValue ("USE_TEXTUREVIEW.Z");
			}
			set {
				// No check or notification happens here. The new value is seen only when code on
				// the Java side next reads the field.
				_members.StaticFields.SetValue ("USE_TEXTUREVIEW.Z", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='abrCurrentPlayedStreamId']"
		[Register ("abrCurrentPlayedStreamId")]
		protected int AbrCurrentPlayedStreamId {
			get {
				// The .I suffix marks a Java int. The value is fetched on each call, so two reads
				// can differ if Java code writes the field in between.
				return _members.InstanceFields.GetInt32Value ("abrCurrentPlayedStreamId.I", this);
			}
			set {
				// Writes the Java int directly and does not check the value in any way.
				_members.InstanceFields.SetValue ("abrCurrentPlayedStreamId.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='abrHLSStreams']"
		[Register ("abrHLSStreams")]
		protected System.Collections.IList? AbrHLSStreams {
			get {
				// GetObjectValue returns a local reference to the java.util.List. TransferLocalRef
				// gives that reference to the JavaList wrapper, which then owns it and releases
				// it, so this getter needs no DeleteLocalRef.
				return JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("abrHLSStreams.Ljava/util/List;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle turns the managed IList into a JNI local reference to a Java
				// list, which is the form the field store below requires.
				IntPtr native_value = JavaList.ToLocalJniHandle (value);
				try {
					// After this call the Java field holds the list object itself, so the local
					// reference is no longer needed.
					_members.InstanceFields.SetValue ("abrHLSStreams.Ljava/util/List;", this, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally releases the local reference even if SetValue throws.
					// Without this, each write would leave a local reference behind until the
					// thread returns to Java, and repeated writes in a loop could fill the local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='abrPreviousPlayedStreamId']"
		[Register ("abrPreviousPlayedStreamId")]
		protected int AbrPreviousPlayedStreamId {
			get {
				// This is a second ABR int with its own key. A misspelt key here would fail only
				// when the getter runs, not when it compiles.
				return _members.InstanceFields.GetInt32Value ("abrPreviousPlayedStreamId.I", this);
			}
			set {
				// A plain int write. Nothing here ties this field to the current stream id, so
				// keeping the two consistent is up to the caller.
				_members.InstanceFields.SetValue ("abrPreviousPlayedStreamId.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='abrSetPlayedStreamId']"
		[Register ("abrSetPlayedStreamId")]
		protected int AbrSetPlayedStreamId {
			get {
				// A third ABR int, separate from the current and previous ids. Reading or writing
				// one of the three never touches the others.
				return _members.InstanceFields.GetInt32Value ("abrSetPlayedStreamId.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("abrSetPlayedStreamId.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='callback']"
		[Register ("callback")]
		public global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallback Callback {
			// Unlike most of the callback fields below, this one and CallbackSubtitle are public,
			// so code outside the class hierarchy can replace the object stored in the Java field.
			get {
				// The signature names a nested Java type, written with $ between the outer and
				// inner class. The getter and setter each declare this key separately, so changing
				// one without the other breaks only that accessor.
				const string __id = "callback.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallback;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObject with TransferLocalRef takes ownership of the local reference from
				// GetObjectValue. It returns the managed peer for the Java object, or null when
				// the field holds null.
				return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallback> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "callback.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallback;";
				// JNIEnv.ToLocalJniHandle returns a local reference for the managed callback
				// object. For null it returns a zero handle, so assigning null stores null into
				// the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Released in finally so the temporary reference is freed whether or not the
					// store succeeds. The Java field itself keeps the object reachable on the Java
					// side.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='callbackData']"
		[Register ("callbackData")]
		protected global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallbackData? CallbackData {
			get {
				const string __id = "callbackData.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackData;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The property is declared nullable, so a Java field that holds null comes back as
				// null, and callers are expected to handle that case.
				return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallbackData> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "callbackData.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackData;";
				// As with Callback, passing null produces a zero handle, which clears the field.
				// The try/finally pairs the temporary reference with its deletion.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='callbackDataConfig']"
		[Register ("callbackDataConfig")]
		protected global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerCallbackDataConfig CallbackDataConfig {
			get {
				const string __id = "callbackDataConfig.Lveg/mediaplayer/sdk/MediaPlayer$PlayerCallbackDataConfig;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The ! only silences nullable analysis for the non-nullable return type. It
				// performs no check at run time, so a null Java field still comes back as null.
				return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.PlayerCallbackDataConfig> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "callbackDataConfig.Lveg/mediaplayer/sdk/MediaPlayer$PlayerCallbackDataConfig;";
				// The value is converted to a local reference before the store, and that reference
				// is deleted in the finally block below once the field holds the object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='callbackDataMask']"
		[Register ("callbackDataMask")]
		protected int CallbackDataMask {
			get {
				// Read and written as a whole int. No bit is tested or combined here, so callers
				// always get and set the full value.
				return _members.InstanceFields.GetInt32Value ("callbackDataMask.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("callbackDataMask.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='callbackSubtitle']"
		[Register ("callbackSubtitle")]
		public global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallbackSubtitle CallbackSubtitle {
			get {
				const string __id = "callbackSubtitle.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackSubtitle;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Shares the same ownership pattern as the other object getters: the returned
				// wrapper owns the local reference it was built from.
				return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallbackSubtitle> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "callbackSubtitle.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackSubtitle;";
				// This is a public setter, so any holder of a MediaPlayer can overwrite the stored
				// subtitle callback object, including with null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='callbackTimeshift']"
		[Register ("callbackTimeshift")]
		protected global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallbackTimeshift CallbackTimeshift {
			get {
				const string __id = "callbackTimeshift.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackTimeshift;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The null-forgiving ! here behaves the same way as in CallbackDataConfig: it
				// declares non-null without checking at run time.
				return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallbackTimeshift> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "callbackTimeshift.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackTimeshift;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The field store and the DeleteLocalRef in finally must stay paired. Removing
					// the deletion would leak one local reference per assignment.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='callbackVideoAspects']"
		[Register ("callbackVideoAspects")]
		protected global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallbackVideoAspects CallbackVideoAspects {
			get {
				const string __id = "callbackVideoAspects.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackVideoAspects;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Returns the managed peer for whatever object the Java field currently holds. The
				// value is read again on every access, never cached.
				return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallbackVideoAspects> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "callbackVideoAspects.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackVideoAspects;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='belrevex.mediaplayer.sdk']/class[@name='MediaPlayer']/field[@name='callbackWebRTC']"
		[Register ("callbackWebRTC")]
		protected global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallbackWebRTC CallbackWebRTC {
			get {
				const string __id = "callbackWebRTC.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackWebRTC;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The getter reads the WebRTC callback field by the same key the setter writes.
				// Both strings must name the identical Java field and type.
				return global::Java.Lang.Object.GetObject<global::Belrevex.Mediaplayer.Sdk.MediaPlayer.IMediaPlayerCallbackWebRTC> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "callbackWebRTC.Lveg/mediaplayer/sdk/MediaPlayer$MediaPlayerCallbackWebRTC;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deletes only the temporary local reference. The Java field keeps its own
					// reference to the stored object after this call.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
