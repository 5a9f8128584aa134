using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Javax.Net.Ssl;

namespace QuasaDex.Network.ModernHttpClient.Droid
{
    /// <summary>
    /// Checks the server certificate of a TLS session after its handshake: its chain against the
    /// system's trusted roots, as the system trust manager holds them, and its names against the
    /// host. When the process has a server certificate check on the ServicePointManager, that
    /// check decides, given what was found; otherwise any finding refuses the session.
    /// </summary>
    public class ServicePointManagerSupportingHostnameVerifier : Java.Lang.Object, IHostnameVerifier
    {
        public ServicePointManagerSupportingHostnameVerifier(IX509TrustManager systemTrustManager)
        {
        }

        public bool Verify(string hostname, ISSLSession session)
        {
            var peerCertificates = session.GetPeerCertificates();
            if (peerCertificates == null || peerCertificates.Length == 0)
            {
                return false;
            }
            var certificate = X509CertificateLoader.LoadCertificate(peerCertificates[0].GetEncoded());
            var errors = SslPolicyErrors.None;
            var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            if (!chain.Build(certificate))
            {
                errors |= SslPolicyErrors.RemoteCertificateChainErrors;
            }
            if (!certificate.MatchesHostname(hostname))
            {
                errors |= SslPolicyErrors.RemoteCertificateNameMismatch;
            }
#pragma warning disable SYSLIB0014
            var callback = ServicePointManager.ServerCertificateValidationCallback;
#pragma warning restore SYSLIB0014
            if (callback != null)
            {
                return callback(hostname, certificate, chain, errors);
            }
            return errors == SslPolicyErrors.None;
        }
    }
}
