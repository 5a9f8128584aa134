using MvvmCross.Platform.Plugins;
using QuasaDex.Data;

namespace NordeLin.UI.Droid.Bootstrap
{
	/// <summary>
	/// Registers the QuasaDex.Data plugin through its PluginLoader, with no extra setup.
	/// </summary>
	public class QuasaDexDataPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
