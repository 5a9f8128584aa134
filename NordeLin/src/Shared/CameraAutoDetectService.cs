/*
 * Finds a camera on the local network by sending UDP broadcasts and matching its XML replies
 * against an expected scan id. AutoDetectCameraWithScanId starts a receiver, launches a loop that
 * broadcasts every 2 seconds until cancelled, and returns a task. OnCameraDetected parses each
 * reply. A matching, DHCP-bound camera is checked through the MAC from its certificate and, when
 * configured, a response challenge; the task then gets a result or an error and the scan is
 * cancelled. Other replies restart listening. The loop's finally block disposes both sockets and
 * clears the scan state.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.Threading.Tasks;

using NordeLin.Core;
using NordeLin.Library.Core;
using MvvmCross.Platform;

namespace NordeLin.Shared
{
    public class CameraAutoDetectService : ICameraAutoDetectService
    {
        private readonly ICameraConfigurationService _cameraConfigurationService;
        private readonly IResponseChallengeValidationService _responseChallengeValidationService;
        private readonly IConfigurationService _configurationService;
        /// <summary>
        /// The expected scan id; replies are compared to it ignoring case.
        /// </summary>
        private string _scanId;
        /// <summary>
        /// Passed to the certificate MAC lookup and to the response challenge check.
        /// </summary>
        private string _wifiConfigToken;
        /// <summary>
        /// The task handed to the caller. OnCameraDetected completes it on success or challenge
        /// failure; otherwise the loop's finally block faults it and then sets the field to null.
        /// </summary>
        private TaskCompletionSource<CameraHardwareInfo> _taskCompletionSource;
        /// <summary>
        /// Non-null while a scan runs, which allows only one scan at a time. Cancelling it ends the
        /// broadcast loop, which then sets it back to null.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// Created per scan and disposed when the loop ends; RestartListening uses it while it
        /// exists.
        /// </summary>
        private IxdalinUDPReceiver _receiver;

        private const string DefaultUnitIPAddress = "192.168.0.1";
        /// <summary>
        /// The loop waits this long before each send, so the first broadcast goes out 2 seconds
        /// after the start.
        /// </summary>
        private const int BroadcastIntervalInSeconds = 2;

        private const string XMLNamespace = "OEMExt50:device-1-0";
        /// <summary>
        /// Local element names, looked up under the prefix oem bound to XMLNamespace. A missing
        /// element reads as an empty string.
        /// </summary>
        private const string NodeNameUnitIPAddress = "unitIPAddress";
        private const string NodeNamePhysAddress = "physAddress";
        private const string NodeNameScanID = "scanID";
        private const string NodeNameChallengeRandom = "QrRnd";
        private const string NodeNameChallengeResponse = "QrResp";
        private const string NodeNameDhcpState = "dhcpState";

        /// <summary>
        /// Makes the QRCodeDecoded status fire only once per scan, on the first reply with the
        /// matching scan id.
        /// </summary>
        private bool _didScanQRCode;

        public CameraAutoDetectService(ICameraConfigurationService cameraConfigurationService,
                                       IResponseChallengeValidationService responseChallengeValidationService,
                                       IConfigurationService configurationService)
        {
            // Init services
            _cameraConfigurationService = cameraConfigurationService;
            _responseChallengeValidationService = responseChallengeValidationService;
            _configurationService = configurationService;
        }

        public event EventHandler<CameraIntegrationStatus> IntegrationStatusUpdated;
        public event EventHandler<string> DebugMessageLogged;

        public Task<CameraHardwareInfo> AutoDetectCameraWithScanId(string scanId, string wifiConfigToken)
        {
            // A non-null source means a scan is already running, so the call skips to the throw at
            // the end.
            if (_cancellationTokenSource == null)
            {
                try
                {
                    // Init vars
                    _scanId = scanId;
                    _wifiConfigToken = wifiConfigToken;
                    _didScanQRCode = false;

                    // Prepare task completion source
                    if (_taskCompletionSource != null)
                    {
                        // An earlier task that is still pending is cancelled so its awaiter is
                        // released.
                        _taskCompletionSource.TrySetCanceled();
                    }
                    _taskCompletionSource = new TaskCompletionSource<CameraHardwareInfo>();
                    // Captured before the loop starts, because the loop's finally block may set
                    // the field to null, even before this method returns.
                    Task<CameraHardwareInfo> detectCameraTask = _taskCompletionSource.Task;

                    // Prepare cancellation token
                    _cancellationTokenSource = new CancellationTokenSource();
                    CancellationToken cancellationToken = _cancellationTokenSource.Token;

                    // Create new Receiver
                    _receiver = new IxdalinUDPReceiver();

                    if (_receiver != null)
                    {
                        // Subscribe to Camera Detected event
                        _receiver.CameraDetected += OnCameraDetected;

                        // Start listening for cameras on the Receiver
                        _receiver.StartListening();

                        // Start the Sender and establish connection
                        StartContinuouslySendingAutoDetectBroadcasts(cancellationToken);
                    }
                    else
                    {
                        Trace("Receiver could not be initialized when starting a new scan");
                    }

                    // Finally return task
                    return detectCameraTask;
                }
                catch (SocketException ex)
                {
                    // Clears the in-progress marker so a later scan can start once the socket
                    // error has been rethrown.
                    _cancellationTokenSource = null;
                    throw ex;
                }
            }

            Trace("Cannot start scanning while a scan is already in progress");
            throw new Exception("Cannot start scanning while a scan is already in progress");
        }

        public void CancelAutoDetect()
        {
            if (_cancellationTokenSource != null)
            {
                Trace("Cancelling the currently running scan");
                // Only signals the token; cleanup and completing the task happen in the broadcast
                // loop's finally block.
                _cancellationTokenSource.Cancel();
            }
        }

        /// <summary>
        /// Intitializes a sender that sends a boardcast message every few seconds.
        /// </summary>
        /// <param name="cancellationToken"></param>
        private async void StartContinuouslySendingAutoDetectBroadcasts(CancellationToken cancellationToken)
        {
            IxdalinUDPSender sender = null;
            Exception uncaughtException = null;
            try
            {
                Trace("Initializing UDP sender");
                // Built with the receiver's port. An error here ends the loop through the catch
                // blocks below.
                sender = new IxdalinUDPSender(_receiver.ReaderPort);

                Trace("Waiting for camera to respond");
                while (!cancellationToken.IsCancellationRequested)
                {
                    Trace("Sending another broadcast >>> ");

                    // Cancelling during the delay throws TaskCanceledException, which is handled
                    // silently. Example: cancelling 3 seconds in leaves one broadcast, the one
                    // sent at 2 seconds.
                    await Task.Delay(BroadcastIntervalInSeconds * 1000, cancellationToken);
                    if (sender != null)
                    {
                        sender.Send();
                    }
                }
            }
            catch (TaskCanceledException)
            {
                // handle silently
            }
            catch (SocketException ex)
            {
                // Socket errors reach the caller as UDPSocketException, while other exceptions
                // pass through unchanged.
                Trace(" Address is in use {0}", ex.Message);
                uncaughtException = new UDPSocketException();
            }
            catch (Exception ex)
            {
                uncaughtException = ex;
            }
            finally
            {
                // Runs on every exit path: frees both sockets and clears the in-progress marker
                // before completing the task.
                SafeDisposeSender(sender);
                SafeDisposeReceiver();

                _cancellationTokenSource = null;
                // TrySetException does nothing when OnCameraDetected has already completed the
                // task, so a result is kept. Without an error, the task ends faulted with a
                // TaskCanceledException rather than in the Canceled state, so awaiting it throws
                // that exception.
                if (uncaughtException != null)
                {
                    _taskCompletionSource?.TrySetException(uncaughtException);
                }
                else
                {
                    // if nothing went wrong then the task has been cancelled - throw a TaskCanceledException
                    _taskCompletionSource?.TrySetException(new TaskCanceledException());
                }
                _taskCompletionSource = null;
            }
        }

        /// <summary>
        /// Handle Camera that has been detected. The camera will be checked for the correct Scan ID.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="message"></param>
        private async void OnCameraDetected(object sender, string message)
        {
            Trace("<<< Reply received from camera");
            // A null result means the XML could not be parsed, which is handled by the final else.
            CameraHardwareInfo cameraHardwareInfo = ParseMessage(message);
            if (cameraHardwareInfo != null)
            {
                // Challenge values are logged only when commissioning debug logging is on.
                if (_configurationService.UseDebugLogDuringCommissioning)
                {
                    Trace("<<< Camera status: IP: {0}, MAC: {1}, Scan ID: {2}, Challenge Random: {3}, Challenge Response: {4}, DHCP State: {5}",
                        cameraHardwareInfo.IpAddress,
                        cameraHardwareInfo.MacAddress,
                        cameraHardwareInfo.ScanId,
                        cameraHardwareInfo.ChallengeRandom,
                        cameraHardwareInfo.ChallengeResponse,
                        cameraHardwareInfo.DhcpState);
                }
                else
                {
                    Trace("<<< Camera status: IP: {0}, MAC: {1}, Scan ID: {2}, DHCP State: {3}",
                        cameraHardwareInfo.IpAddress,
                        cameraHardwareInfo.MacAddress,
                        cameraHardwareInfo.ScanId,
                        cameraHardwareInfo.DhcpState);
                }

                // Check if message contains right scan id
                if (string.Equals(cameraHardwareInfo.ScanId, _scanId, StringComparison.OrdinalIgnoreCase))
                {
                    Trace("<<< Camera with correct scan id '{0}' replied", _scanId);
                    if (!_didScanQRCode)
                    {
                        Trace("<<< Reporting QR code scan - phone should vibrate");
                        RaiseIntegrationStatusUpdated(new CameraIntegrationStatus(CameraIntegrationStatus.CameraIntegrationState.QRCodeDecoded));
                        _didScanQRCode = true;
                    }

                    // Check if IP of the camera is not empty and wait for a valid DHCPState
                    if (!string.IsNullOrEmpty(cameraHardwareInfo.IpAddress) && cameraHardwareInfo.DhcpState == CameraHardwareInfo.CameraDhcpState.Bound)
                    {
                        // Perform certificate based response challenge
                        try
                        {
                            Trace("<<< Camera ready '{0}'", _scanId);
                            // Reached only with a non-empty IP and DHCP state Bound; earlier
                            // replies restart listening. The MAC is read from the certificate even
                            // when the challenge is off, so a failure here also restarts
                            // listening.
                            var cameraMac = await _cameraConfigurationService.GetCameraMacFromCertificateSubject(cameraHardwareInfo.IpAddress, _wifiConfigToken);
                            Trace("Camera Certificate {0}", cameraMac);
                            // With the challenge disabled, any bound camera with the matching scan
                            // id is accepted. Otherwise the random, the response, the token and
                            // the certificate MAC must validate.
                            if (!_configurationService.UseResponseChallengeForComissioning ||
                                _responseChallengeValidationService.ValidateResponseChallenge(cameraHardwareInfo.ChallengeRandom, cameraHardwareInfo.ChallengeResponse, _wifiConfigToken, cameraMac))
                            {
                                Trace("<<< Camera ready '{0}'", _scanId);
                                _taskCompletionSource?.SetResult(cameraHardwareInfo);
                            }
                            else
                            {
                                Trace("<<< Camera with correct scan id '{0}' replied, but response challenge failed (MAC from RCP: {1}, MAC from certificate: {2})",
                                      _scanId, cameraHardwareInfo.MacAddress, cameraMac);
                                _taskCompletionSource?.SetException(new ResponseChallengeFailedException());
                            }
                            // Ends the scan in either case. The loop's finally block then disposes
                            // the sockets, and its TrySetException has no effect on the completed
                            // task.
                            _cancellationTokenSource.Cancel();
                        }
                        catch (Exception ex)
                        {
                            Trace("<<< Exception when trying to obtain MAC from peer certificate: {0}", ex);
                            RestartListening(); // We didn't get a valid response, so let's try again!
                        }
                    }
                    else
                    {
                        Trace("<<< Camera did not provide proper IP ({0}; DHCP State: {1}) yet; waiting for proper IP",
                              cameraHardwareInfo.IpAddress, cameraHardwareInfo.DhcpState);
                        RestartListening(); // We didn't get a valid response, so let's try again!
                    }
                }
                else
                {
                    Trace("<<< Reply contained incorrect scan ID '{0}'; waiting for camera with scan ID '{1}'", cameraHardwareInfo.ScanId, _scanId);
                    RestartListening(); // We didn't get a valid response, so let's try again!
                }
            }
            else
            {
                Trace("<<< Reply could not be parsed correctly; waiting for camera with scan ID '{0}'", _scanId);
                RestartListening(); // We didn't get a valid response, so let's try again!
            }
        }

        /// <summary>
        /// Parse the message into a XML document and look for the Unit IP Address and Scan ID.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private CameraHardwareInfo ParseMessage(string message)
        {
            // Any XML or lookup error is logged and turns into a null result.
            try
            {
                // Parse the received message into an XML document
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(message);

                // Setup the Namespace Manager
                var nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                nsmgr.AddNamespace("oem", XMLNamespace);

                // Query Unit IP Address and Scan ID
                string unitIPAddress = ParseValueForNode(NodeNameUnitIPAddress, xmlDoc, nsmgr);
                string unitMACAddress = ParseValueForNode(NodeNamePhysAddress, xmlDoc, nsmgr);
                string scanID = ParseValueForNode(NodeNameScanID, xmlDoc, nsmgr);
                string challengeRandom = ParseValueForNode(NodeNameChallengeRandom, xmlDoc, nsmgr);
                string challengeResponse = ParseValueForNode(NodeNameChallengeResponse, xmlDoc, nsmgr);
                CameraHardwareInfo.CameraDhcpState dhcpState = ParseDhcpStateValueForNode(NodeNameDhcpState, xmlDoc, nsmgr);

                return new CameraHardwareInfo(unitIPAddress, unitMACAddress, scanID, challengeRandom, challengeResponse, dhcpState);
            }
            catch (Exception ex)
            {
                Trace("<<< Exception parsing reply: {0}", ex);
                return null;
            }
        }

        /// <summary>
        /// Takes the first matching element anywhere in the document, through the XPath //oem:
        /// followed by the node name, and returns an empty string when there is none.
        /// </summary>
        private string ParseValueForNode(string node, XmlDocument xmlDoc, XmlNamespaceManager nsmgr)
        {
            string nodeValue = "";
            XmlNodeList nodeList = xmlDoc.SelectNodes("//oem:" + node, nsmgr);
            if (nodeList != null && nodeList.Count > 0)
            {
                nodeValue = nodeList[0].InnerText;
            }
            return nodeValue;
        }

        /// <summary>
        /// Missing or non-integer values give Unavailable. Any integer is cast to the enum as it
        /// is, so "7" becomes (CameraDhcpState)7.
        /// </summary>
        private CameraHardwareInfo.CameraDhcpState ParseDhcpStateValueForNode(string node, XmlDocument xmlDoc, XmlNamespaceManager nsmgr)
        {
            string nodeValue = ParseValueForNode(node, xmlDoc, nsmgr);

            int intDhcpStateValue;
            CameraHardwareInfo.CameraDhcpState dhcpState = CameraHardwareInfo.CameraDhcpState.Unavailable;
            if (Int32.TryParse(nodeValue, out intDhcpStateValue))
            {
                dhcpState = (CameraHardwareInfo.CameraDhcpState)intDhcpStateValue;
            }

            return dhcpState;
        }

        /// <summary>
        /// Notify the receiver to start listening again for a camera.
        /// </summary>
        private void RestartListening()
        {
            // Does nothing once the loop's finally block has disposed and cleared the receiver.
            if (_receiver != null)
            {
                _receiver.StartListening();
            }
        }

        /// <summary>
        /// Disposal errors are ignored, so the cleanup in the finally block continues.
        /// </summary>
        private void SafeDisposeSender(IxdalinUDPSender sender)
        {
            try
            {
                if (sender != null)
                {
                    sender.Dispose();
                    sender = null;
                }
            }
            catch (Exception)
            {
                // Not a big issue
            }
        }

        private void SafeDisposeReceiver()
        {
            try
            {
                if (_receiver != null)
                {
                    _receiver.Dispose();
                    _receiver = null;
                }
            }
            catch(Exception)
            {
                // Not a big issue
            }
        }

        #region Event Handlers

        private void RaiseIntegrationStatusUpdated(CameraIntegrationStatus status)
        {
            if (IntegrationStatusUpdated != null)
            {
                IntegrationStatusUpdated(this, status);
            }
        }

        private void RaiseDebugMessageLogged(string debugMessage)
        {
            if (DebugMessageLogged != null)
            {
                DebugMessageLogged(this, debugMessage);
            }
        }

        #endregion

        #region Private Utilities

        /// <summary>
        /// Each message goes to the MvvmCross trace output and, formatted with its arguments, to
        /// DebugMessageLogged subscribers.
        /// </summary>
        private void Trace(string debugMessageFormat, params object[] arguments)
        {
            Mvx.Trace(debugMessageFormat, arguments);
            string debugMessage = string.Format(debugMessageFormat, arguments);
            RaiseDebugMessageLogged(debugMessage);
        }

        #endregion
    }
}
