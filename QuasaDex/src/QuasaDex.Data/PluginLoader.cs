using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace QuasaDex.Data
{
    /// <summary>
    /// Loads the platform part of the QuasaDex.Data plugin.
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
