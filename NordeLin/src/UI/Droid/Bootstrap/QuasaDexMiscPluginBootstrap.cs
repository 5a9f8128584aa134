using MvvmCross.Platform.Plugins;
using QuasaDex.Misc;

namespace NordeLin.UI.Droid.Bootstrap
{
	/// <summary>
	/// Registers the QuasaDex.Misc plugin through its PluginLoader, with no extra setup.
	/// </summary>
	public class QuasaDexMiscPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
