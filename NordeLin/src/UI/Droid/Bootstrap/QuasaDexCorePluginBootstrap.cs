using MvvmCross.Platform.Plugins;
using QuasaDex.Core;

namespace NordeLin.UI.Droid.Bootstrap
{
	/// <summary>
	/// Registers the QuasaDex.Core plugin through its PluginLoader, with no extra setup.
	/// </summary>
	public class QuasaDexCorePluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
