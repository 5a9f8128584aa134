/*
 * Streams the device's recorded audio to a camera over a media tunnel socket and manages the
 * session around it. EstablishAudioBackConnection gets a session id from the camera, opens a
 * socket with an HTTP GET request on it, initializes the recorder in parallel and starts a
 * keep-alive timer. StartAudioBackRecordingSession establishes the connection if needed and then
 * starts the recorder. Recorded chunks go into a shared FIFO buffer, which SendAudioData cuts into
 * 640-byte packets carrying a per-instance source id and a running sequence number. Stop keeps the
 * tunnel open, while Release and Dispose tear it down.
 */
using System;
using System.Text;
using System.Threading.Tasks;

using NordeLin.Core;
using NordeLin.UI.Droid;

using MvvmCross.Platform;

using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Security.Shared;

namespace NordeLin.Shared
{
    /// <summary>
    /// <para>Provides an implentation of <see cref="ICameraAudioBackService"></see> to enable audio back for a surveillance caera.</para>
    /// This class is responsible to stream the device's audio to a supported DINION camera. In the background it creates a media tunnel (Udp or Tcp). It registers itself as 
    /// interested in the encoded audio input packets provided by <see cref="NordeLin.UI.Droid.Audio.AndroidAudioRecorderService"/>. After initializing the <see cref="NordeLin.UI.Droid.Audio.AndroidAudioRecorderService"/>,
    /// the audio input will be streamed to the camera via the established media tunnel.
    /// 
    /// This class also facilitates the management for audio back recording sessions. It manages initializing, starting, stopping the audio recording session.
    /// </summary>
    public class CameraAudioBackService : ICameraAudioBackService, IDisposable
    {

        private const string LogTag = "AUDIO-";
        private const int KeepAlivePollIntervalInMillis = 5000;

        private readonly INMDeviceInfoService _deviceInfoService;
        private readonly ICameraConfigurationService _cameraConfigurationService;
        private readonly IEnsureCameraCredentialsService _ensureCameraCredentialsService;
        private readonly INMAudioRecorderService _audioRecorderService;
        private readonly IExceptionReportingService _exceptionReportingService;
        private readonly INMSelfSignedCertificateValidationServiceEx _selfSignedCertificateValidationService;
        private readonly ITcpSocketOutputService _socketOutputService;
        private readonly ISecurityService _securityService;

        /// <summary>
        /// Shared between the recorder callback, which appends, and SendAudioData, which drains.
        /// Both lock on this object, so appends and packet cutting never interleave.
        /// </summary>
        private readonly NMFifoByteBuffer _audioDataBuffer = new NMFifoByteBuffer(19200);
        /// <summary>
        /// Sets the recorder's chunk size. A full 1920-byte chunk yields exactly three 640-byte
        /// packets with nothing left over, and the FIFO's 19200 bytes hold ten such chunks.
        /// </summary>
        private const int AudioBufferSizeInBytes = 1920;


        /// <summary>
        /// Calls OnSendKeepAlive every 5000 ms. It is created once here, started only after a
        /// successful establish, and cancelled on release and dispose.
        /// </summary>
        private NMRepeatingTimer _repeatingTimer;

        /// <summary>
        /// Random per service instance and placed in every packet, so all packets from this
        /// instance share one source id.
        /// </summary>
        private readonly uint _sourceId;
        /// <summary>
        /// Incremented once per packet. As a ushort in the default unchecked context, it wraps from
        /// 65535 back to 0.
        /// </summary>
        private ushort _sequenceNumber;

        /// <summary>
        /// The camera of the current session, also used by the keep-alive, the tunnel close and the
        /// exception messages.
        /// </summary>
        private Camera _camera;
        /// <summary>
        /// Obtained inside the tunnel callback; it is null until then, and CloseMediaTunnel does
        /// nothing while it is null.
        /// </summary>
        private string _sessionId;

        /// <summary>
        /// Lifecycle: NO_CONNECTION, then ESTABLISHED once tunnel and recorder are ready, then
        /// STARTING and STARTED while the recorder runs. The public methods and the tunnel callback
        /// branch on this value.
        /// </summary>
        AudioConnectionState AudioConnectionState;

        public CameraAudioBackService(INMDeviceInfoService deviceInfoService, ICameraConfigurationService cameraConfigurationService, IEnsureCameraCredentialsService ensureCameraCredentialsService, INMAudioRecorderService audioRecorderService, IExceptionReportingService exceptionReportingService, INMSelfSignedCertificateValidationServiceEx selfSignedCertificateValidationService, ITcpSocketOutputService socketOutputService, ISecurityService securityService)
        {
            _deviceInfoService = deviceInfoService;
            _cameraConfigurationService = cameraConfigurationService;
            _ensureCameraCredentialsService = ensureCameraCredentialsService;
            _audioRecorderService = audioRecorderService;
            // Subscribed for the service's lifetime; only Dispose removes the handler.
            _audioRecorderService.AudioDataRecorded += OnAudioDataRecorded;
            _exceptionReportingService = exceptionReportingService;
            _selfSignedCertificateValidationService = selfSignedCertificateValidationService;
            _socketOutputService = socketOutputService;
            _securityService = securityService;
            _repeatingTimer = new NMRepeatingTimer(KeepAlivePollIntervalInMillis, OnSendKeepAlive);

            _sourceId = _securityService.GenerateRandomUInt32();
            _sequenceNumber = 0;
        }

        #region ICameraAudioBackService

        /// <summary>
        /// Raised from SendAudioData when the socket is found closed during a send.
        /// </summary>
        public event EventHandler AudioBackSessionClosed;

        public async Task EstablishAudioBackConnection(Camera camera)
        {
            // Only a call made from NO_CONNECTION proceeds; a call in any other state returns at
            // once.
            if (AudioConnectionState != AudioConnectionState.NO_CONNECTION) { return; }
            // Set before the awaits. This blocks a second concurrent call and lets the tunnel
            // callback, which acts only in ESTABLISHED, do its work.
            AudioConnectionState = AudioConnectionState.ESTABLISHED;

            Mvx.TaggedTrace(LogTag, "Establishing audio back streaming to camera: {0}", camera.CameraId);
            try
            {
                Mvx.TaggedTrace(LogTag, "Opening media tunnel");
                _camera = camera;
                _audioRecorderService.BufferSize = AudioBufferSizeInBytes;
                var openMediaTunnelTask = OpenAndPrepareCameraMediaStreamSocket();
                var initializeRecorderTask = _audioRecorderService.Initialize(camera.HardwareVersion);
                // Tunnel and recorder are prepared in parallel, and a failure in either one
                // surfaces here and goes to the catch.
                await Task.WhenAll(openMediaTunnelTask, initializeRecorderTask);
                _repeatingTimer.Start();
                AudioConnectionState = AudioConnectionState.ESTABLISHED;
            }
            catch (Exception ex)
            {
                // Failure returns the state to NO_CONNECTION so a later call can retry.
                // HandleAudioBackException then closes the socket and rethrows, so this method
                // throws to its caller.
                AudioConnectionState = AudioConnectionState.NO_CONNECTION;
                if (_deviceInfoService.Platform == NMPlatform.Android)
                    _repeatingTimer.Cancel();
                HandleAudioBackException(ex);
            }
        }

        /// <summary>
        /// Returns true only when the recorder is running after the call.
        /// </summary>
        public async Task<bool> StartAudioBackRecordingSession(Camera camera)
        {
            try
            {
                // From NO_CONNECTION it connects first. STARTING or STARTED means the recorder
                // already runs, so success is reported without restarting it.
                switch (AudioConnectionState)
                {
                    case AudioConnectionState.NO_CONNECTION:
                        await EstablishAudioBackConnection(camera);
                        break;
                    case AudioConnectionState.STARTING:
                    case AudioConnectionState.STARTED:
                        return true;
                }
                _camera = camera;
                // Starts the recorder only when the connection is established and the socket is
                // still open. Otherwise the method returns false instead of throwing.
                if (AudioConnectionState == AudioConnectionState.ESTABLISHED && _socketOutputService.IsConnected)
                {
                    AudioConnectionState = AudioConnectionState.STARTING;
                    Mvx.TaggedTrace(LogTag, "Started audio back streaming to camera: {0}", camera.CameraId);
                    _audioRecorderService.Start();
                    AudioConnectionState = AudioConnectionState.STARTED;
                }
            }
            catch (Exception ex)
            {
                // Errors, including those already rethrown by EstablishAudioBackConnection, reset
                // the state and pass through HandleAudioBackException again, which rethrows them.
                // A false return therefore means there was no exception but also no open socket.
                AudioConnectionState = AudioConnectionState.NO_CONNECTION;
                HandleAudioBackException(ex);
            }
            return AudioConnectionState == AudioConnectionState.STARTED;
        }

        public Task StopAudioBackRecordingSession()
        {
            try
            {
                // The tunnel and keep-alive timer stay up, so a later start can reuse them without
                // reconnecting; with no connection there is none to keep.
                if (AudioConnectionState != AudioConnectionState.NO_CONNECTION)
                    AudioConnectionState = AudioConnectionState.ESTABLISHED;
                // Stopping the recorder ends new chunks, but a remainder under 640 bytes stays in
                // the FIFO.
                _audioRecorderService.Stop();
                Mvx.TaggedTrace(LogTag, "Stopped audioback recording {0}", _sessionId);
            }
            catch (Exception ex)
            {
                // Failures are wrapped with the camera and session id; the state change above has
                // already taken effect.
                throw new CameraAudioBackException(string.Format("Unexpected exception when stopping an audio back recording session. Camera: {0}, Session Id: {1}", _camera.CameraId, _sessionId), ex);
            }

            // Completes synchronously, so any failure is thrown directly by the call and not
            // through the returned task.
            return Task.CompletedTask;
        }

        public async Task ReleaseAudioBackRecordingSession()
        {
            // The state goes to NO_CONNECTION first, so a tunnel callback still in flight skips
            // its work and a later establish can proceed.
            AudioConnectionState = AudioConnectionState.NO_CONNECTION;
            _repeatingTimer.Cancel();
            _audioRecorderService.Release();
            await CloseMediaTunnel();
        }

        #endregion

        #region Private Methods

        // Establish the communication channel by connecting to the socket server of the camera to get a session id and create a communication channel
        private async Task OpenAndPrepareCameraMediaStreamSocket()
        {
            // The callback receives the camera's base URL with credentials and the route that was
            // chosen for it.
            await _ensureCameraCredentialsService.EnsureLoadingViaBestRoute(_camera, CameraUrlType.UrlTypeDefault, async (cameraBaseUrlWithCredentials, route) =>
            {
                // Does nothing if the state was reset, for example by a release, before the route
                // was resolved.
                if (AudioConnectionState == AudioConnectionState.ESTABLISHED)
                {
                    // Obtain session id from the CMP.
                    _sessionId = await _cameraConfigurationService.GetMediaTunnelSessionId(cameraBaseUrlWithCredentials);

                    // Send a HTTP GET Request to the Media tunnel with a given session id
                    CameraCredentials credentials = Mvx.Resolve<ICameraTemporaryCredentialsDataService>().GetCredentialsForCamera(_camera.CameraId, route);

                    // TLS is used exactly when the base URL starts with https, ignoring case.
                    bool useSsl = cameraBaseUrlWithCredentials.AbsoluteUri.StartsWith("https", StringComparison.OrdinalIgnoreCase);

                    // An already open socket is reused as it is, and the tunnel request is not
                    // sent again.
                    if (!_socketOutputService.IsConnected)
                    {
                        await _socketOutputService.Connect(cameraBaseUrlWithCredentials.Host, cameraBaseUrlWithCredentials.Port, useSsl, _selfSignedCertificateValidationService.RemoteCertificateValidationCallback);
                        await Task.Run(() =>
                        {
                            // Without credentials, no Authorization header line is sent. With
                            // them, the header carries the Base64 form of user:password.
                            string authorizationHeader = "";
                            if (credentials != null)
                            {
                                var encodedStr = (credentials.User + ":" + credentials.Password).ToBase64String();
                                authorizationHeader = string.Format("Authorization: Basic {0}\r\n", encodedStr);
                            }

                            // Example: base path / and session abc give GET
                            // /media_tunnel/abc/02/00/01/01 HTTP/1.0, then the optional
                            // Authorization line, then an empty line that ends the headers.
                            string request = string.Format("GET {0}media_tunnel/{1}/02/00/01/01 HTTP/1.0\r\n{2}\r\n", cameraBaseUrlWithCredentials.AbsolutePath, _sessionId, authorizationHeader);

                            byte[] requestBytes = Encoding.ASCII.GetBytes(request);

                            // Written on a worker thread. No response is read here, and the audio
                            // packets later go out on this same socket.
                            _socketOutputService.Write(requestBytes);
                        });
                    }
                }

                return true;
            }, true);
        }


        private async Task CloseMediaTunnel()
        {
            // There is nothing to close when no session id was obtained. Otherwise the camera is
            // asked to close the tunnel first, then the local socket is closed on a worker thread.
            if (_sessionId != null)
            {
                await _ensureCameraCredentialsService.EnsureLoadingViaBestRoute(_camera, CameraUrlType.UrlTypeDefault, async (cameraBaseUrlWithCredentials, route) =>
                {
                    await _cameraConfigurationService.CloseMediaTunnelForSessionId(cameraBaseUrlWithCredentials, _sessionId);
                });
                await Task.Run(() =>
                {
                    CloseSocketOutputServiceIfConnected();
                });
            }
        }

        /// <summary>
        /// An async void event handler: exceptions from Append are reported here and SendAudioData
        /// reports its own, so none escape to the recorder.
        /// </summary>
        private async void OnAudioDataRecorded(object sender, byte[] audioData)
        {
            try
            {
                lock (_audioDataBuffer)
                {
                    _audioDataBuffer.Append(audioData);
                }
            }
            catch (Exception ex)
            {
                _exceptionReportingService.ReportException(ex, false);
            }

            // On Android the send runs on the thread that raised the event; on other platforms it
            // is moved to the thread pool.
            if (_deviceInfoService.Platform == NMPlatform.Android)
            {
                SendAudioData();
            }
            else
            {
                await Task.Run(() =>
                {
                    SendAudioData();
                });
            }
        }

        private void SendAudioData()
        {
            try
            {
                Mvx.TaggedTrace(LogTag, "Sending audio data for session {0}", _sessionId);

                // Stays true unless the socket is found closed. It gates the final Flush, which
                // also runs when no full packet was available.
                bool hasData = true;

                lock (_audioDataBuffer)
                {
                    // One 640-byte array is reused for every packet in this pass.
                    byte[] encodedAudioData = new byte[640];
                    // Only full packets are cut, so a remainder under 640 bytes waits for the next
                    // chunk. Example: 1000 buffered bytes give one packet and leave 360.
                    while (_audioDataBuffer.Length >= 640)
                    {
                        _audioDataBuffer.Read(encodedAudioData);
                        var packet = new AudioStreamPacket(_sourceId, _sequenceNumber, encodedAudioData);
                        _sequenceNumber++;

                        if (_socketOutputService.IsConnected)
                        {
                            _socketOutputService.Write(packet.GetData());
                        }
                        else
                        {
                            // A closed socket ends the pass, raises AudioBackSessionClosed and
                            // skips the flush; the remaining bytes stay in the buffer.
                            hasData = false;
                            RaiseAudioBackSessionClosed();
                            Mvx.TaggedTrace(LogTag, "Socket has been closed by remote host. Stopping audio recording session {0}", _sessionId);
                            break;
                        }
                    }
                }

                if (hasData)
                {
                    _socketOutputService.Flush();
                }
            }
            catch (Exception ex)
            {
                _exceptionReportingService.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Timer callback that renews the media tunnel session on the camera every 5000 ms after
        /// establishing.
        /// </summary>
        private async void OnSendKeepAlive()
        {
            try
            {
                Mvx.TaggedTrace(LogTag, "Sending keep-alive request for session {0}", _sessionId);
                await _ensureCameraCredentialsService.EnsureLoadingViaBestRoute(_camera, CameraUrlType.UrlTypeDefault, async (cameraBaseUrlWithCredentials, route) =>
                {
                    await _cameraConfigurationService.KeepMediaTunnelAliveForSessionId(cameraBaseUrlWithCredentials, _sessionId);
                });
            }
            catch (Exception ex)
            {
                // A failed keep-alive stops and releases the session without awaiting either call,
                // then reports the error instead of throwing it.
                StopAudioBackRecordingSession();
                ReleaseAudioBackRecordingSession();
                _exceptionReportingService.ReportException(ex, false);
            }
        }

        private void RaiseAudioBackSessionClosed()
        {
            this.AudioBackSessionClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Closes the socket and reports any failure instead of throwing it, so it can be called
        /// from error paths.
        /// </summary>
        private void CloseSocketOutputServiceIfConnected()
        {
            try
            {
                _socketOutputService.Close();
                Mvx.TaggedTrace(LogTag, "Closed Socket Output service and Media Tunnel");
            }
            catch (Exception ex)
            {
                // Not big of an issue
                _exceptionReportingService.ReportException(ex, false);
            }
        }

        private void HandleAudioBackException(Exception ex)
        {
            // These three exception types reach the caller unchanged; any other is wrapped in
            // CameraAudioBackException with the camera and session id. The socket is closed on
            // both paths, and the method never returns normally.
            if (ex is CameraUrlNotAvailableException ||
                ex is CameraMediaTunnelCreationException ||
                ex is MissingAudioRecordPermissionException)
            {
                CloseSocketOutputServiceIfConnected();
                throw ex;
            }

            CloseSocketOutputServiceIfConnected();
            throw new CameraAudioBackException(string.Format("Unexpected exception when starting an audio back recording session. Camera: {0}, Session Id: {1}", _camera.CameraId, _sessionId), ex);
        }

        #endregion

        #region IDisposable
        /// <summary>
        /// async void: Dispose returns before the socket is closed, and errors are reported, not
        /// thrown. The recorder's data and the keep-alive timer no longer reach this service.
        /// </summary>
        public async void Dispose()
        {
            _audioRecorderService.AudioDataRecorded -= OnAudioDataRecorded;
            _repeatingTimer.Cancel();
            await Task.Run(() =>
            {
                CloseSocketOutputServiceIfConnected();
            });
        }
        #endregion
    }

}
