using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;
using QuasaDex.Network.Core;

namespace QuasaDex.Network.Droid
{
    /// <summary>
    /// Registers the network services of QuasaDex.Network.
    /// </summary>
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.LazyConstructAndRegisterSingleton<INMNetworkRequestsMonitorService, NMNetworkRequestsMonitorService>();
        }
    }
}
