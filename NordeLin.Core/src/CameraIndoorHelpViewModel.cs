/*
 * Supplies the indoor camera's help screen with a localized title and a one-entry list, each text
 * looked up by resource key; the device info service is only handed on to the base class.
 */
using System.Collections.Generic;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    /// <summary>
    /// The indoor camera's help screen: a title and one entry.
    /// </summary>
    public class CameraIndoorHelpViewModel : AbstractCameraHelpViewModel
    {
        public CameraIndoorHelpViewModel(INMDeviceInfoService deviceInfoService) : base(deviceInfoService)
        {
        }

        public override string Title => NMResources.GetString("camera_indoor_help_title");

        public override IList<CameraHelpEntryViewItem> GetEntries()
        {
            // A new list is built on each call, so a caller that changes it does not affect later
            // calls.
            return new List<CameraHelpEntryViewItem>
            {
                new CameraHelpEntryViewItem
                {
                    Title = NMResources.GetString("camera_indoor_help_feature_title"),
                    SubTitle = NMResources.GetString("camera_indoor_help_feature_subtitle")
                }
            };
        }
    }
}
