/*
 * Lists the two platforms the libraries tell apart: Android and iOS.
 */
namespace QuasaDex.Misc.Core
{
    public enum NMPlatform
    {
        Android,
        iOS
    }
}
