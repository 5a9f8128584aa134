// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Java.Security.Cert
{
    /// <summary>A certificate as its encoded bytes.</summary>
    public partial class Certificate : Java.Lang.Object
    {
        readonly byte[] _encoded;

        public Certificate(byte[] encoded) { _encoded = encoded; }

        public byte[] GetEncoded() => (byte[])_encoded.Clone();
    }
}
