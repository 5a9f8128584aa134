// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Android.Runtime;
using Socket = Java.Net.Socket;

namespace Javax.Net.Ssl
{
    /// <summary>Makes TLS sockets through .NET's SslStream; the server's certificate is taken as it comes and left to the caller to check.</summary>
    public partial class SSLSocketFactory : Java.Lang.Object
    {
        public Socket CreateSocket(string host, int port) => new SSLSocket(host, port);
    }

    public partial class SSLSocket : Socket
    {
        readonly SslStream _ssl;

        protected internal SSLSocket(string host, int port) : base(new Socket(host, port))
        {
            _ssl = new SslStream(base.Stream, false, (s, certificate, c, errors) => true);
            // The handshake runs here during construction, whereas Java starts it on first use or
            // on startHandshake.
            _ssl.AuthenticateAsClient(host);
            Session = new SslSession(_ssl.RemoteCertificate);
        }

        internal override Stream Stream => _ssl;
        public ISSLSession Session { get; }

        sealed partial class SslSession : Java.Lang.Object, ISSLSession
        {
            readonly X509Certificate _peer;
            internal SslSession(X509Certificate peer) { _peer = peer; }
            /// <summary>
            /// Only the server's own certificate is returned, whereas Java gives the whole chain.
            /// </summary>
            public Java.Security.Cert.Certificate[] GetPeerCertificates() => new[] { new Java.Security.Cert.Certificate(_peer.GetRawCertData()) };
        }
    }

    public partial interface ISSLSession : IJavaObject
    {
        Java.Security.Cert.Certificate[] GetPeerCertificates();
    }

    public partial interface IHostnameVerifier : IJavaObject
    {
        bool Verify(string hostname, ISSLSession session);
    }

    public partial interface ITrustManager : IJavaObject { }

    public partial interface IX509TrustManager : ITrustManager { }

    /// <summary>Gives one X.509 trust manager.</summary>
    public partial class TrustManagerFactory : Java.Lang.Object
    {
        TrustManagerFactory() { }
        public static string DefaultAlgorithm => "PKIX";
        /// <summary>
        /// Any algorithm name is accepted, whereas Java throws NoSuchAlgorithmException for an
        /// unknown one.
        /// </summary>
        public static TrustManagerFactory GetInstance(string algorithm) => new TrustManagerFactory();
        public void Init(Java.Security.KeyStore ks) { }
        public ITrustManager[] GetTrustManagers() => new ITrustManager[] { new SystemTrustManager() };

        sealed partial class SystemTrustManager : Java.Lang.Object, IX509TrustManager { }
    }
}
