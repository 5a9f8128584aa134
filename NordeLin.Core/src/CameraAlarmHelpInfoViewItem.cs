/*
 * Holds the titles, an HTML subtitle, an image name and an installation-info-cell flag for one
 * help entry.
 */
namespace NordeLin.Core {
	public class CameraAlarmHelpInfoViewItem {
		public string Title { get; set; }
		public string SubTitle { get; set; }
		public string SubHTMLTitle { get; set; }
		public bool InstallationInfoCellUsed { get; set; }
		public string ImageName { get; set; }
	}
}
