/*
 * Registers the MvvmCross Json plugin through its PluginLoader, no extra setup.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Json;

namespace NordeLin.UI.Droid.Bootstrap
{
	public class JsonPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{		
	}
}
