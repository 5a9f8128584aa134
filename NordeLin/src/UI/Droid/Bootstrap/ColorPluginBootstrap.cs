/*
 * Registers the MvvmCross Color plugin through its PluginLoader, no extra setup.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.Color;

namespace NordeLin.UI.Droid.Bootstrap
{
	public class ColorPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
