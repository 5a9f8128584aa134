/*
 * Registers the QuasaDex.Network.ModernHttpClient plugin through its PluginLoader, no extra setup.
 */
using MvvmCross.Platform.Plugins;
using QuasaDex.Network.ModernHttpClient;

namespace NordeLin.UI.Droid.Bootstrap
{
	public class QuasaDexNetworkModernHttpClientPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
