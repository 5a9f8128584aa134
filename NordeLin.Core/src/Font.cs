/*
 * Immutable font description whose size and family are set once in the constructor and only read
 * after that.
 */
namespace NordeLin.Core
{
    public class Font
    {
        public float FontSize { get; private set; }
        public string FontFamily { get; private set; }

        public Font(float fontSize, string fontFamily)
        {
            FontSize = fontSize;
            FontFamily = fontFamily;
        }
    }
}
