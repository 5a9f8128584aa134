// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    /// <summary>Shows nothing: keeps what it was asked to load (its history for going back).</summary>
    [Register("android/webkit/WebView")]
    public partial class WebView : ViewGroup
    {
        readonly System.Collections.Generic.List<(string Url, string Data)> _history = new System.Collections.Generic.List<(string, string)>();

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Url => _history.Count == 0 ? null : _history[_history.Count - 1].Url;
        internal string Content => _history.Count == 0 ? null : _history[_history.Count - 1].Data;

        /// <summary>A link within the shown document (same URL but for the fragment) keeps its content.</summary>
        public void LoadUrl(string url) => _history.Add((url, Url != null && url.Split('#')[0] == Url.Split('#')[0] ? Content : null));
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => _history.Add((historyUrl ?? baseUrl ?? "about:blank", data));
        public bool CanGoBack() => _history.Count > 1;
        public void GoBack() { if (CanGoBack()) _history.RemoveAt(_history.Count - 1); }
    }
}
