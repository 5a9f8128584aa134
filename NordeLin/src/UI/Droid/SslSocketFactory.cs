/*
 * Builds client TLS sockets from the platform's default X509 trust manager. The trust manager is
 * used twice: once wrapped for the socket factory, and once by a hostname verifier. CreateSocket
 * opens the socket, then checks its session against the host and throws AuthenticationException
 * when that check fails.
 */
using System;
using System.Net.Security;
using System.Security.Authentication;
using Java.Interop;
using Java.Net;
using Javax.Net;
using Javax.Net.Ssl;
using QuasaDex.Network.ModernHttpClient.Droid;
using ISSLSession = Javax.Net.Ssl.ISSLSession;
using SSLSocket = Javax.Net.Ssl.SSLSocket;

namespace NordeLin.UI.Droid
{
    public class SslSocketFactory : ISslSocketFactory
    {
        private readonly Javax.Net.Ssl.SSLSocketFactory _socketFactory;
        private readonly IHostnameVerifier _hostnameVerifier;

        public SslSocketFactory()
        {
            var systemDefaultTrustManager = GetSystemDefaultTrustManager();
            _socketFactory = new Tls12SupportingSSLSocketFactory(
                new NonServerCertificateVerifyingTrustManager(systemDefaultTrustManager)
            );
            _hostnameVerifier = new ServicePointManagerSupportingHostnameVerifier(systemDefaultTrustManager);
        }

        public Socket CreateSocket(string host, int port)
        {
            var result = _socketFactory.CreateSocket(host, port);
            // The cast assumes the factory returns an SSLSocket. Reading Session runs the TLS
            // handshake if it has not happened yet, so handshake errors surface here.
            ISSLSession session = ((SSLSocket) result).Session;

            if (_hostnameVerifier.Verify(host, session))
            {
                return result;
            }

            throw new AuthenticationException(
                $"Remote certificate validation failed for host {host}"
            );
        }

        private IX509TrustManager GetSystemDefaultTrustManager()
        {
            var trustManagerFactory = TrustManagerFactory.GetInstance(TrustManagerFactory.DefaultAlgorithm);
            // Passing a null KeyStore makes the factory use the system default trust store.
            trustManagerFactory.Init(null as Java.Security.KeyStore);
            foreach (ITrustManager trustManager in trustManagerFactory.GetTrustManagers())
            {
                try
                {
                    // JavaCast throws InvalidCastException when the Java object does not implement
                    // the interface, so the loop moves on to the next manager.
                    return trustManager.JavaCast<IX509TrustManager>();
                }
                catch (InvalidCastException)
                {
                    // Obviously not an X509 Trust Manager. Lets try another one.
                }
            }

            // Null is returned only when no manager is an X509 one.
            return null;
        }
    }
}
