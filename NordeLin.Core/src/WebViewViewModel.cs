namespace NordeLin.Core
{
    /// <summary>
    /// A web page screen: the title, and the address or the HTML its caller hands in.
    /// </summary>
    public class WebViewViewModel : RALRAREXViewModel
    {
        public string Title { get; private set; }
        public string Url { get; private set; }
        public string HtmlContent { get; private set; }

        public void Init(string title, string url, string htmlContent)
        {
            Title = title;
            Url = url;
            HtmlContent = htmlContent;
        }
    }
}
