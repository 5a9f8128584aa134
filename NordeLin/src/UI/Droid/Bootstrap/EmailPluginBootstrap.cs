/*
 * Registers the MvvmCross Email plugin through its PluginLoader, no extra setup.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Email;

namespace NordeLin.UI.Droid.Bootstrap
{
	public class EmailPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
