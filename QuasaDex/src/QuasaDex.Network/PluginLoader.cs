using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace QuasaDex.Network
{
    /// <summary>
    /// Loads the platform part of the QuasaDex.Network plugin.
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
