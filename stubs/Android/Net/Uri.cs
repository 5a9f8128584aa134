// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Linq;
using System.Text.RegularExpressions;

namespace Android.Net
{
    public partial class Uri : Java.Lang.Object, OS.IParcelable
    {
        readonly string _text;

        Uri(string text)
        {
            _text = text;
            var m = Regex.Match(text, @"^(?:([a-zA-Z][a-zA-Z0-9+.\-]*):)?(?://([^/?#]*))?([^?#]*)(?:\?([^#]*))?(?:#(.*))?$");
            Scheme = m.Groups[1].Success ? m.Groups[1].Value : null;
            Host = m.Groups[2].Success ? m.Groups[2].Value.Split('@').Last().Split(':')[0] : null;
            Path = m.Groups[3].Value;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);
        /// <summary>
        /// Parts are joined unencoded, unlike Android's fromParts, which encodes the
        /// scheme-specific part and the fragment.
        /// </summary>
        public static Uri FromParts(string scheme, string ssp, string fragment) => new Uri(scheme + ":" + ssp + (fragment != null ? "#" + fragment : ""));

        public string Scheme { get; }
        public string Host { get; }
        public string Path { get; }
        public string LastPathSegment => Path.Split('/').LastOrDefault(s => s.Length > 0);

        public override string ToString() => _text;
        public override bool Equals(object obj) => obj is Uri u && u._text == _text;
        public override int GetHashCode() => _text.GetHashCode();
    }
}
