using MvvmCross.Platform.Plugins;
using QuasaDex.LazyLoading;

namespace NordeLin.UI.Droid.Bootstrap
{
	/// <summary>
	/// Registers the QuasaDex.LazyLoading plugin through its PluginLoader, with no extra setup.
	/// </summary>
	public class QuasaDexLazyLoadingPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
