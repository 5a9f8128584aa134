namespace NordeLin.Core
{
    /// <summary>
    /// One help screen: image file name, title and body text, all plain settable strings.
    /// </summary>
    public class HelpPage
    {
        public HelpPage()
        {
        }

        /// <summary>
        /// Gets or sets the name of the image file.
        /// </summary>
        /// <value>The name of the image.</value>
        public string ImageName { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text { get; set; }
    }
}
