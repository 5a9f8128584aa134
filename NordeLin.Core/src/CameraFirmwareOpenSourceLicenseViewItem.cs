/*
 * Holds an open-source license text as a settable view item.
 */
using NordeLin.Core;

namespace NordeLin.Core
{
	public class CameraFirmwareOpenSourceLicenseViewItem
	{
		public string LicenseText { get; set; }
	}
}
