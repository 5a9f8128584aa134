/*
 * A help screen on exporting and sharing videos, with a localized title and one entry. The entry's
 * title and subtitle both come from string resources.
 */
using System.Collections.Generic;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    /// <summary>
    /// The help screen on exporting and sharing videos: a title and one entry.
    /// </summary>
    public class CameraExportAndShareVideoHelpViewModel : AbstractCameraHelpViewModel
    {
        public CameraExportAndShareVideoHelpViewModel(INMDeviceInfoService deviceInfoService) : base(deviceInfoService)
        {
        }

        public override string Title => NMResources.GetString("camera_export_and_share_video_help_title");

        /// <summary>
        /// A new list is built on each call, so callers may change it freely.
        /// </summary>
        public override IList<CameraHelpEntryViewItem> GetEntries()
        {
            return new List<CameraHelpEntryViewItem>
            {
                new CameraHelpEntryViewItem
                {
                    Title = NMResources.GetString("camera_export_and_share_video_help_feature_title"),
                    SubTitle = NMResources.GetString("camera_export_and_share_video_help_feature_subtitle")
                }
            };
        }
    }
}
