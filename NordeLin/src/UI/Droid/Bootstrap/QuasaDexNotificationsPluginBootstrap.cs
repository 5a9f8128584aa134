/*
 * Loads the QuasaDex.Notifications plugin, first making sure the QuasaDex.Data plugin loader has
 * run.
 */
using MvvmCross.Platform.Plugins;
using QuasaDex.Notifications;

namespace NordeLin.UI.Droid.Bootstrap
{
	public class QuasaDexNotificationsPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
	{
		protected override void Load(IMvxPluginManager manager)
		{
			QuasaDex.Data.PluginLoader.Instance.EnsureLoaded();
			base.Load(manager);
		}
	}
}
