/*
 * Pairs a text fragment with an optional format string; both are set only through the constructors
 * and read-only afterwards.
 */
namespace NordeLin.Core
{
    public class NMFormattedStringComponent
    {
        public string Text
        {
            get;
            private set;
        }

        public string Format
        {
            get;
            private set;
        }

        public NMFormattedStringComponent(string text)
        {
            this.Text = text;
        }

        /// <summary>
        /// Chains to the single-argument constructor; Format stays null whenever that constructor
        /// is used alone.
        /// </summary>
        public NMFormattedStringComponent(string text, string format) : this(text)
        {
            this.Text = text;
            this.Format = format;
        }
    }
}
