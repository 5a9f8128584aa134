using System;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Requests made to a camera itself, on its HTTPS port.
    /// </summary>
    public interface ICameraConfigurationService
    {
        Task<string> GetCameraMacFromCertificateSubject(string ipAddress, string wifiConfigToken);
        Task<string> GetMediaTunnelSessionId(Uri cameraBaseUrl);
        Task KeepMediaTunnelAliveForSessionId(Uri cameraBaseUrl, string sessionId);
        Task CloseMediaTunnelForSessionId(Uri cameraBaseUrl, string sessionId);
    }
}
