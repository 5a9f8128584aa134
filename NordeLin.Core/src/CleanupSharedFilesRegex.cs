/*
 * Holds one pattern for shared .mp4 or .jpeg file names containing a parenthesized date and time.
 */
using System.Text.RegularExpressions;

namespace NordeLin.Core
{
    public static class CleanupSharedFilesRegex
    {
        public static readonly Regex SharedFileV1_1Regex = new Regex($"IxdalinSmartCameras_[(]\\d\\d-\\d\\d-\\d\\d\\d\\d[)]_[(]\\d\\d.+\\d\\d.+\\d\\d [^)]+[)][.](mp4|jpeg)");
    }
}
