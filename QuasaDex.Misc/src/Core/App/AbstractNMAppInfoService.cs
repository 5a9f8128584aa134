/*
 * An app-info interface without members, and a base whose subclasses supply the app id and version
 * name and code.
 */
namespace QuasaDex.Misc.Core.App
{
    public interface INMAppInfoService
    {
    }

    public abstract class AbstractNMAppInfoService : INMAppInfoService
    {
        public abstract string AppId { get; }
        public abstract string CurrentVersionName { get; }
        public abstract string CurrentVersionCode { get; }
    }
}
