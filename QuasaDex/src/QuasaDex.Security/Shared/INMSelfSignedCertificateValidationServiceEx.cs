using System.Net.Security;

namespace QuasaDex.Security.Shared
{
    /// <summary>
    /// Checks server certificates where a device may present one it signed itself.
    /// </summary>
    public interface INMSelfSignedCertificateValidationServiceEx
    {
        RemoteCertificateValidationCallback RemoteCertificateValidationCallback { get; }
    }
}
