/*
 * Formats seconds as mm:ss; hours are dropped, so 3725 gives 02:05.
 */
using System;

namespace NordeLin.Core
{
    public static class TimeUtils
    {
        public static string FormatTime(int seconds)
        {
            return new TimeSpan(0, 0, seconds).ToString(@"mm\:ss");
        }
    }
}
