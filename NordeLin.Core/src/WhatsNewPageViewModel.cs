namespace NordeLin.Core
{
    /// <summary>
    /// One page of the what's new pages: the title and text its caller hands in.
    /// </summary>
    public class WhatsNewPageViewModel : RALRAREXViewModel
    {
        public string Title { get; private set; }
        public string Text { get; private set; }

        public void Init(string title, string text)
        {
            Title = title;
            Text = text;
        }
    }
}
