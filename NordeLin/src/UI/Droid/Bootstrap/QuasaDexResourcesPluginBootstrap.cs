using MvvmCross.Platform.Plugins;
using QuasaDex.Resources;

namespace NordeLin.UI.Droid.Bootstrap
{
	/// <summary>
	/// Registers the QuasaDex.Resources plugin through its PluginLoader, with no extra setup.
	/// </summary>
	public class QuasaDexResourcesPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
