/*
 * Lets callers ask whether a URL can be opened, and open it.
 */
namespace QuasaDex.Misc.Core.Url
{
    public interface INMUrlHelperService
    {
        bool CanOpenUrl(string url);
        void OpenUrl(string url);
    }
}
