// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Security.Cryptography.X509Certificates;
using System;

namespace Java.Security.Cert
{
    public abstract partial class Certificate : Java.Lang.Object
    {
        public abstract byte[] GetEncoded();
    }

    public partial class X509Certificate : Certificate
    {
        readonly X509Certificate2 _certificate;
        internal X509Certificate(X509Certificate2 certificate) { _certificate = certificate; }
        public override byte[] GetEncoded() => _certificate.RawData;
        public override string ToString() => _certificate.Subject;
    }

    public partial class CertificateException : Exception
    {
        public CertificateException(string message) : base(message) { }
    }
}
