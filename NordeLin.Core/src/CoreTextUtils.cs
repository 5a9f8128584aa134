using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace NordeLin.Core
{
    public static class CoreTextUtils
    {
        /// <summary>
        /// This function is used for splitting a given biggest text in paragraph(depends on \n) and add in array
        /// and if there is single text without \n then it's directly add in array without spliting
        /// </summary>
        /// <returns>String.</returns>
        /// <param name="text">Text.</param>
        public static string[] SplitTextToParagraphs(string text)
        {
            // Unescape turns literal sequences such as "\n" into real characters before splitting.
            // A malformed escape throws.
            text = Regex.Unescape(text);
            string[] splitedText;
            // Only text containing a new line is split. All other text comes back as a single element.
            if (text.IndexOf("\n") > -1)
            {
                splitedText = text.Split(new[] { "\n\n" }, StringSplitOptions.None);
                for (int i = 1; i < splitedText.Length; i++)
                {
                    // Every piece after the first keeps its leading blank line, so joining the
                    // pieces rebuilds the text.
                    splitedText[i] = "\n\n" + splitedText[i];
                }
            }
            else
            {
                splitedText = new string[1];
                splitedText[0] = text;
            }

            return splitedText;
        }


        /// <summary>
        /// This function is used for splitting whole text in parapgraph by adding their text in form of chinks.
        /// </summary>
        /// <returns>The using fixed length.</returns>
        /// <param name="str">String.</param>
        /// <param name="chunkSize">Chunk size.</param>
        public static IEnumerable<string> SplitTextToParagraphUsingFixedLength(string str, int chunkSize)
        {
            // Only whole chunks are returned, and a trailing remainder is dropped. For example,
            // length 10 with chunkSize 3 gives three chunks. A chunkSize of 0 throws on division.
            return Enumerable.Range(0, str.Length / chunkSize)
                    .Select(i => str.Substring(i * chunkSize, chunkSize));
        }
    }
}
