using MvvmCross.Platform.Plugins;
using QuasaDex.Security;

namespace NordeLin.UI.Droid.Bootstrap
{
	/// <summary>
	/// Registers the QuasaDex.Security plugin through its PluginLoader, with no extra setup.
	/// </summary>
	public class QuasaDexSecurityPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
	}
}
