/*
 * Registers the MvvmCross File plugin through its PluginLoader, no extra setup.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.File;

namespace NordeLin.UI.Droid.Bootstrap
{
	public class FilePluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
