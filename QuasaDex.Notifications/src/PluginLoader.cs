using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace QuasaDex.Notifications
{
    /// <summary>
    /// Loads the platform part of the QuasaDex.Notifications plugin.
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
