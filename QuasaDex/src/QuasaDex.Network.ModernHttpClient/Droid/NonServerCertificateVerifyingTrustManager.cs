using Javax.Net.Ssl;

namespace QuasaDex.Network.ModernHttpClient.Droid
{
    /// <summary>
    /// A trust manager that lets every server certificate through the handshake, leaving the
    /// check to the host name verifier that follows it.
    /// </summary>
    public class NonServerCertificateVerifyingTrustManager : Java.Lang.Object, IX509TrustManager
    {
        public NonServerCertificateVerifyingTrustManager(IX509TrustManager systemTrustManager)
        {
        }
    }
}
