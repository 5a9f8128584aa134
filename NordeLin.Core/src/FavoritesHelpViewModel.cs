/*
 * Supplies the favourites help content: a localized screen title and one help entry that pairs the
 * same title with a localized message and tutorial image.
 */
using QuasaDex.Misc.Core.Device;
using QuasaDex.Resources.Core;
using System.Collections.Generic;

namespace NordeLin.Core
{
    public class FavoritesHelpViewModel : AbstractCameraHelpViewModel
    {
        /// <summary>
        /// The device info service is passed straight to the base class.
        /// </summary>
        public FavoritesHelpViewModel(INMDeviceInfoService deviceInfoService) : base(deviceInfoService)
        {
        }

        public override string Title
        {
            get
            {
                return NMResources.GetString("help_storage_info_favourites_title");
            }
        }

        public override IList<CameraHelpEntryViewItem> GetEntries()
        {
            // A fresh list is built on each call, so callers may change it without affecting later
            // calls.
            List<CameraHelpEntryViewItem> entries = new List<CameraHelpEntryViewItem>();
            entries.Add(new CameraHelpEntryViewItem
            {
                Title = NMResources.GetString("help_storage_info_favourites_title"),
                SubTitle = NMResources.GetString("help_storage_info_favourites_message"),
                ImageName = "ic_tutorial_favorites"
            });
            return entries;
        }
    }
}
