using MvvmCross.Platform.Plugins;
using QuasaDex.Network;

namespace NordeLin.UI.Droid.Bootstrap
{
	/// <summary>
	/// Registers the QuasaDex.Network plugin through its PluginLoader, with no extra setup.
	/// </summary>
	public class QuasaDexNetworkPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
