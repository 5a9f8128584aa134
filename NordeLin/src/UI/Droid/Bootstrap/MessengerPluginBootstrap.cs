/*
 * Registers the MvvmCross Messenger plugin through its PluginLoader, no extra setup.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Messenger;

namespace NordeLin.UI.Droid.Bootstrap
{
	public class MessengerPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
