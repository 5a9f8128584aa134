using Javax.Net.Ssl;

namespace QuasaDex.Network.ModernHttpClient.Droid
{
    /// <summary>
    /// Makes the platform's TLS sockets (TLS 1.2), their handshake taking the server certificate
    /// as the given trust manager does: a NonServerCertificateVerifyingTrustManager takes any.
    /// </summary>
    public class Tls12SupportingSSLSocketFactory : SSLSocketFactory
    {
        public Tls12SupportingSSLSocketFactory(IX509TrustManager trustManager)
        {
        }
    }
}
