using System;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Finds a newly set-up camera on the local network by the scan ID of its QR code.
    /// </summary>
    public interface ICameraAutoDetectService
    {
        event EventHandler<CameraIntegrationStatus> IntegrationStatusUpdated;
        event EventHandler<string> DebugMessageLogged;

        Task<CameraHardwareInfo> AutoDetectCameraWithScanId(string scanId, string wifiConfigToken);

        void CancelAutoDetect();
    }
}
