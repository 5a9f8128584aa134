/*
 * Two view models built on the same camera help base each give a localized title and a one-item
 * entry list, one for motion-sensitive areas and one for private masks. Each passes the device
 * info service straight to the base and looks up its text by resource key each time it is read.
 */
using System.Collections.Generic;
using System.Text;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class OutdoorCameraZonesMotionAreasViewModel : AbstractCameraHelpViewModel
    {
		public OutdoorCameraZonesMotionAreasViewModel(INMDeviceInfoService deviceInfoService) : base(deviceInfoService)
		{
		}

        public override string Title => NMResources.GetString("outdoor_camera_zones_motion_sensitive_areas_title");

        /// <summary>
        /// Builds a new list on every call, so changing the returned list leaves later calls
        /// unaffected. The entry title uses the same resource key as Title.
        /// </summary>
        public override IList<CameraHelpEntryViewItem> GetEntries()
        {
            var list = new List<CameraHelpEntryViewItem>();

            list.Add(new CameraHelpEntryViewItem
            {
                    Title = NMResources.GetString("outdoor_camera_zones_motion_sensitive_areas_title"),
                    SubTitle = NMResources.GetString("outdoor_camera_zones_motion_sensitive_areas_description"),
                    ImageName = "ic_motion"
            });
            return list;
        }
    }

    public class OutdoorCameraZonesPrivateMasksViewModel : AbstractCameraHelpViewModel
    {
        public OutdoorCameraZonesPrivateMasksViewModel(INMDeviceInfoService deviceInfoService) : base(deviceInfoService)
        {
        }

        public override string Title => NMResources.GetString("outdoor_camera_zones_private_zones_title");

       	/// <summary>
       	/// This has the same shape as the motion-areas entries: one item whose title matches Title,
       	/// differing only in resource keys and image name.
       	/// </summary>
       	public override IList<CameraHelpEntryViewItem> GetEntries()
        {
            var list = new List<CameraHelpEntryViewItem>();

            list.Add(new CameraHelpEntryViewItem
            		{
            			Title = NMResources.GetString("outdoor_camera_zones_private_zones_title"),
            			SubTitle = NMResources.GetString("outdoor_camera_zones_private_zones_description"),
            			ImageName = "ic_privacy_blue"
				    });
            return list;
        }
    }
}
