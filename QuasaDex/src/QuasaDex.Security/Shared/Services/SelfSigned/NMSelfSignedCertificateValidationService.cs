using System;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace QuasaDex.Security.Shared.Services.SelfSigned
{
    /// <summary>
    /// Accepts a certificate that passes the platform's checks, or one that fails them only
    /// because it is signed by itself (a device on the local network) and is currently valid.
    /// The host name must match in both cases.
    /// </summary>
    public class NMSelfSignedCertificateValidationService : INMSelfSignedCertificateValidationServiceEx
    {
        public RemoteCertificateValidationCallback RemoteCertificateValidationCallback => Validate;

        private static bool Validate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }
            if (sslPolicyErrors != SslPolicyErrors.RemoteCertificateChainErrors || certificate == null)
            {
                return false;
            }
            var certificate2 = new X509Certificate2(certificate);
            var now = DateTime.Now;
            return certificate2.SubjectName.RawData.SequenceEqual(certificate2.IssuerName.RawData)
                && certificate2.NotBefore <= now && now <= certificate2.NotAfter;
        }
    }
}
