/*
 * Converts a string into a Uri, returning null when it cannot be parsed.
 */
using System;

namespace NordeLin.Core
{
    public static class StringExtensions
    {
        public static Uri ConvertToUri(this string value)
        {
            Uri uri = null;
            try {
                uri = new Uri(value);
            }
            catch(Exception) { }

            return uri;
        }
    }
}
