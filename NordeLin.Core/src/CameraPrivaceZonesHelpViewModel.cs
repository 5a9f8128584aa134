/*
 * Builds the content of the camera privacy-zones help screen. The title and each entry's title and
 * subtitle are fetched from localized resources by key. The platform reported by the device info
 * service, passed to the base class, picks one of two fixed entry lists. iOS gets five entries and
 * any other platform gets four. The shared entries come in the same order with the same text keys
 * but different image names.
 */
using System.Collections.Generic;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class CameraPrivaceZonesHelpViewModel : AbstractCameraHelpViewModel
    {
        public CameraPrivaceZonesHelpViewModel(INMDeviceInfoService deviceInfoService) : base(deviceInfoService)
        {
        }

        /// <summary>
        /// Expression-bodied, so the resource string is looked up on each access rather than
        /// stored.
        /// </summary>
        public override string Title => NMResources.GetString("camera_privacy_zones_help_title");

        public override IList<CameraHelpEntryViewItem> GetEntries()
        {
            // This empty list is replaced in both branches below, so it never reaches the caller.
            // Each call builds and returns a new list.
            IList<CameraHelpEntryViewItem> items = new List<CameraHelpEntryViewItem>();
            if (DeviceInfoService.Platform == QuasaDex.Misc.Core.NMPlatform.iOS)
            {
                // Five entries in this order: zoom, double drag, drag, delete, and delete all. The
                // first four use the same text keys as the other branch; the delete-all entry
                // exists only here.
                items = new List<CameraHelpEntryViewItem>
                {
                    new CameraHelpEntryViewItem
                    {
                        ImageName = "imgTutorial2",
                        Title = NMResources.GetString("camera_privace_zones_help_feature_zoom_title"),
                        SubTitle = NMResources.GetString("camera_privace_zones_help_feature_zoom_subtitle")
                    },
                    new CameraHelpEntryViewItem
                    {
                        ImageName = "info_illu_4",
                        Title = NMResources.GetString("camera_privace_zones_help_feature_double_drag_title"),
                        SubTitle = NMResources.GetString("camera_privace_zones_help_feature_double_drag_subtitle")
                    },
                    new CameraHelpEntryViewItem
                    {
                        ImageName = "info_illu_2",
                        Title = NMResources.GetString("camera_privace_zones_help_feature_drag_title"),
                        SubTitle = NMResources.GetString("camera_privace_zones_help_feature_drag_subtitle")
                    },
                    new CameraHelpEntryViewItem
                    {
                        ImageName = "privaceZonesHelp4",
                        Title = NMResources.GetString("camera_privace_zones_help_feature_delete_title"),
                        SubTitle = NMResources.GetString("camera_privace_zones_help_feature_delete_subtitle")
                    },
                    new CameraHelpEntryViewItem
                    {
                        ImageName = "privaceZonesHelp5",
                        Title = NMResources.GetString("camera_privace_zones_help_feature_delete_all_title"),
                        SubTitle = NMResources.GetString("camera_privace_zones_help_feature_delete_all_subtitle")
                    }
                };
            }
            else
            {
                // Used for every platform other than iOS. It holds the same first four text keys
                // as the iOS list and leaves out the delete-all entry.
                items = new List<CameraHelpEntryViewItem>
                {
                    new CameraHelpEntryViewItem
                    {
                        ImageName = "ic_pinchzoom_blue",
                        Title = NMResources.GetString("camera_privace_zones_help_feature_zoom_title"),
                        SubTitle = NMResources.GetString("camera_privace_zones_help_feature_zoom_subtitle")
                    },
                    new CameraHelpEntryViewItem
                    {
                        ImageName = "ic_doubleswipe_blue",
                        Title = NMResources.GetString("camera_privace_zones_help_feature_double_drag_title"),
                        SubTitle = NMResources.GetString("camera_privace_zones_help_feature_double_drag_subtitle")
                    },
                    new CameraHelpEntryViewItem
                    {
                        ImageName = "ic_draw_blue",
                        Title = NMResources.GetString("camera_privace_zones_help_feature_drag_title"),
                        SubTitle = NMResources.GetString("camera_privace_zones_help_feature_drag_subtitle")
                    },
                    new CameraHelpEntryViewItem
                    {
                        ImageName = "ic_delete_blue",
                        Title = NMResources.GetString("camera_privace_zones_help_feature_delete_title"),
                        SubTitle = NMResources.GetString("camera_privace_zones_help_feature_delete_subtitle")
                    }
                };
            }
            // Callers receive five items on iOS and four elsewhere, in the order of the
            // initializers above.
            return items;
        }
    }
}
