/*
 * EnsureLoaded resolves the MvvmCross plugin manager and asks it to load this plugin's platform
 * adaptation.
 */
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;
namespace QuasaDex.LazyLoading
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            Mvx.Resolve<IMvxPluginManager>().EnsurePlatformAdaptionLoaded<PluginLoader>();
        }
    }
}
