/*
 * Plain settable data for one help entry: title, subtitle and image name.
 */
namespace NordeLin.Core
{
    public class CameraHelpEntryViewItem
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string ImageName { get; set; }
    }
}
