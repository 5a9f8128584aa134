// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Android.Runtime;
using Java.Security.Cert;
using Socket = Java.Net.Socket;

namespace Javax.Net.Ssl
{
    /// <summary>Makes TLS sockets through .NET's SslStream; the server's certificate is taken as it comes and left to the caller to check.</summary>
    public partial class SSLSocketFactory : SocketFactory
    {
        protected SSLSocketFactory() { }
        public override Socket CreateSocket(string host, int port) => new SSLSocket(host, port);
    }

    public partial class SSLSocket : Socket
    {
        readonly SslStream _ssl;

        protected internal SSLSocket(string host, int port) : base(new Socket(host, port))
        {
            X509Certificate2[] chain = null;
            _ssl = new SslStream(base.Stream, false, (s, certificate, c, errors) =>
            {
                chain = c != null && c.ChainElements.Count > 0
                    ? c.ChainElements.Select(e => new X509Certificate2(e.Certificate)).ToArray()
                    : new[] { new X509Certificate2(certificate) };
                return true;
            });
            _ssl.AuthenticateAsClient(host);
            Session = new SslSession(host, chain ?? new X509Certificate2[0]);
        }

        internal override Stream Stream => _ssl;
        public ISSLSession Session { get; }

        sealed partial class SslSession : Java.Lang.Object, ISSLSession
        {
            readonly X509Certificate2[] _chain;
            public SslSession(string host, X509Certificate2[] chain) { PeerHost = host; _chain = chain; }
            public string PeerHost { get; }
            public Certificate[] GetPeerCertificates() => _chain.Select(c => (Certificate)new Java.Security.Cert.X509Certificate(c)).ToArray();
        }
    }

    public partial interface ISSLSession : IJavaObject
    {
        string PeerHost { get; }
        Certificate[] GetPeerCertificates();
    }

    public partial interface IHostnameVerifier : IJavaObject
    {
        bool Verify(string hostname, ISSLSession session);
    }

    public partial interface ITrustManager : IJavaObject { }

    public partial interface IX509TrustManager : ITrustManager
    {
        void CheckClientTrusted(Java.Security.Cert.X509Certificate[] chain, string authType);
        void CheckServerTrusted(Java.Security.Cert.X509Certificate[] chain, string authType);
        Java.Security.Cert.X509Certificate[] GetAcceptedIssuers();
    }

    /// <summary>Gives one trust manager that checks a chain against the machine's trusted roots.</summary>
    public partial class TrustManagerFactory : Java.Lang.Object
    {
        TrustManagerFactory() { }
        public static string DefaultAlgorithm => "PKIX";
        public static TrustManagerFactory GetInstance(string algorithm) => new TrustManagerFactory();
        public void Init(Java.Security.KeyStore ks) { }
        public ITrustManager[] GetTrustManagers() => new ITrustManager[] { new SystemTrustManager() };

        sealed partial class SystemTrustManager : Java.Lang.Object, IX509TrustManager
        {
            public void CheckClientTrusted(Java.Security.Cert.X509Certificate[] chain, string authType) { }

            public void CheckServerTrusted(Java.Security.Cert.X509Certificate[] chain, string authType)
            {
                if (chain == null || chain.Length == 0) throw new CertificateException("Empty certificate chain");
                using var x509 = new X509Chain();
                foreach (var c in chain.Skip(1)) x509.ChainPolicy.ExtraStore.Add(X509CertificateLoader.LoadCertificate(c.GetEncoded()));
                if (!x509.Build(X509CertificateLoader.LoadCertificate(chain[0].GetEncoded())))
                    throw new CertificateException("Trust anchor for certification path not found.");
            }

            public Java.Security.Cert.X509Certificate[] GetAcceptedIssuers() => new Java.Security.Cert.X509Certificate[0];
        }
    }
}
