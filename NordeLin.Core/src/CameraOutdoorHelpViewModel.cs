/*
 * Supplies the outdoor camera help screen with its title and a list of help entries, all text
 * looked up from localized resources by key. The platform reported by the device info service,
 * which is handed to the base class, only decides which image name the single entry carries.
 */
using System.Collections.Generic;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class CameraOutdoorHelpViewModel : AbstractCameraHelpViewModel
    {
        public CameraOutdoorHelpViewModel(INMDeviceInfoService deviceInfoService) : base(deviceInfoService)
        {
        }

        /// <summary>
        /// Expression-bodied, so the resource lookup runs again on every read instead of being
        /// cached.
        /// </summary>
        public override string Title => NMResources.GetString("camera_outdoor_help_title");

        public override IList<CameraHelpEntryViewItem> GetEntries()
        {
            IList<CameraHelpEntryViewItem> items = new List<CameraHelpEntryViewItem>();

            // Both branches add one entry with the same title and subtitle keys and differ only in
            // the image name, so the returned list always holds exactly one item.
            if (DeviceInfoService.Platform == QuasaDex.Misc.Core.NMPlatform.iOS)
            {
                items.Add(new CameraHelpEntryViewItem
                {
                    Title = NMResources.GetString("camera_outdoor_help_feature_zoom_title"),
                    SubTitle = NMResources.GetString("camera_outdoor_help_feature_zoom_subtitle"),
                    ImageName = "audioTutorialFeatureImg01iOS"
                });
            }
            else
            {
                items.Add(new CameraHelpEntryViewItem
                {
                    Title = NMResources.GetString("camera_outdoor_help_feature_zoom_title"),
                    SubTitle = NMResources.GetString("camera_outdoor_help_feature_zoom_subtitle"),
                    ImageName = "audioTutorialFeatureImg01"
                });
            }

            return items;
        }
    }
}
