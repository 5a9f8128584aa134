// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Text.RegularExpressions;
using System;

namespace Android.Text.Util
{
    [Flags]
    public enum MatchOptions
    {
        All = 15,
    }

    public static partial class Linkify
    {
        /// <summary>True when the text holds a web address or an e-mail address.</summary>
        public static bool AddLinks(ISpannable text, MatchOptions mask)
        {
            return Regex.IsMatch(text.ToString(), @"(https?://|www\.)\S+|\S+@\S+\.\w+");
        }
    }
}
