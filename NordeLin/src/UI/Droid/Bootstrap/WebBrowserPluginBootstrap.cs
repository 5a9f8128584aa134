/*
 * Registers the MvvmCross WebBrowser plugin through its PluginLoader, no extra setup.
 */
using MvvmCross.Platform.Plugins;
using MvvmCross.Plugins.WebBrowser;

namespace NordeLin.UI.Droid.Bootstrap
{
	public class WebBrowserPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
