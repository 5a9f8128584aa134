/*
 * Error view item that adds an image resource name to the inherited error data.
 */
namespace NordeLin.Core {
	public class WifiDetailErrorViewItem : AbstractWifiDetailErrorViewItem {
		public string ImageResource { get; set; }
	}
}
