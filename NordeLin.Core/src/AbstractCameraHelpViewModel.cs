using System.Collections.Generic;
using QuasaDex.Misc.Core.Device;

namespace NordeLin.Core
{
    /// <summary>
    /// A help screen: a title and a list of entries, which may differ per platform.
    /// </summary>
    public abstract class AbstractCameraHelpViewModel : RALRAREXViewModel
    {
        protected AbstractCameraHelpViewModel(INMDeviceInfoService deviceInfoService)
        {
            DeviceInfoService = deviceInfoService;
        }

        protected INMDeviceInfoService DeviceInfoService { get; }

        public abstract string Title { get; }

        public abstract IList<CameraHelpEntryViewItem> GetEntries();
    }
}
