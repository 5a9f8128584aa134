using System;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Webkit;

namespace NordeLin.UI.Droid
{
    [Register("nordelin.ui.droid.BindableWebView")]
    public class BindableWebView : WebView
    {
        const string BaseDataUrl = "app://data";

        public BindableWebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler HtmlContentChanged;

        string _text;

        public string Text
        {
            get { return _text; }
            set
            {
                // Null or empty input is ignored, so the previous page and _text stay as they
                // were.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                _text = ProcessTextToAddSupportForAnchorJumpLinks(BaseDataUrl, value);
                // The base URL must be the same one prefixed onto the anchors, so that the
                // rewritten links resolve within this document.
                LoadDataWithBaseURL(BaseDataUrl, _text, "text/html; charset=utf-8", "utf-8", null);
                UpdatedHtmlContent();
            }
        }

        void UpdatedHtmlContent()
        {
            HtmlContentChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// When using the android WebView to load html from a string, it does not support moving
        /// to anchors/jump links on the page. <see href="https://issuetracker.google.com/issues/36939278"/>.
        /// </summary>
        /// <param name="url">The base data URL.</param>
        /// <param name="text">The HTML content.</param>
        /// <returns>The HTML content with the modifications.</returns>
        string ProcessTextToAddSupportForAnchorJumpLinks(string url, string text)
        {
            var pattern = "(href=[\\'\"])+(#.*?)([\\'\"]+)";
            return Regex.Replace(text, pattern, "$1" + url + "$2$3");
        }
    }
}
