using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace QuasaDex.Security
{
    /// <summary>
    /// Loads the platform part of the QuasaDex.Security plugin.
    /// </summary>
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            Mvx.Resolve<IMvxPluginManager>().EnsurePlatformAdaptionLoaded<PluginLoader>();
        }
    }
}
