// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Text.RegularExpressions;
using System;

namespace Android.Text.Util
{
    [Flags]
    public enum MatchOptions
    {
        WebUrls = 1,
        EmailAddresses = 2,
        PhoneNumbers = 4,
        MapAddresses = 8,
        All = 15,
    }

    public static partial class Linkify
    {
        /// <summary>Marks the text as linkified; true when it holds a web address or an e-mail address.</summary>
        public static bool AddLinks(ISpannable text, MatchOptions mask)
        {
            if (text is SpannableString s) s.Links = mask;
            return Regex.IsMatch(text.ToString(), @"(https?://|www\.)\S+|\S+@\S+\.\w+");
        }
    }
}
