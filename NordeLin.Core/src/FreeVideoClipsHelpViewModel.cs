/*
 * Builds a one-entry help screen about the limits on free video clips. The screen title and the
 * entry title read the same resource key, and the entry's message is filled in with two fixed
 * numbers.
 */
using QuasaDex.Misc.Core.Device;
using QuasaDex.Resources.Core;
using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// Help screen warning about the limits on free video clips, shown as a single entry.
    /// </summary>
    public class FreeVideoClipsHelpViewModel : AbstractCameraHelpViewModel
    {
        public FreeVideoClipsHelpViewModel(INMDeviceInfoService deviceInfoService) : base(deviceInfoService)
        {
        }

        public override string Title
        {
            get
            {
                return NMResources.GetString("help_storage_info_events_warning_title");
            }
        }

        public override IList<CameraHelpEntryViewItem> GetEntries()
        {
            // A new list is built on every call, so callers can change it without affecting later
            // calls.
            List<CameraHelpEntryViewItem> entries = new List<CameraHelpEntryViewItem>();
            // string.Format puts 200 into the message's {0} placeholder and 30 into its {1}
            // placeholder.
            entries.Add(new CameraHelpEntryViewItem
            {
                Title = NMResources.GetString("help_storage_info_events_warning_title"),
                SubTitle = string.Format(NMResources.GetString("help_storage_info_events_warning_message"), 200, 30),
                ImageName = "ic_tutorial_free_video"
            });
            return entries;
        }
    }
}
