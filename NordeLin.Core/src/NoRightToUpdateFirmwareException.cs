/*
 * Wraps an HTTP response reporting no right to update firmware. It adds no fields, relies on the
 * base class for URL, status and debug message, and supplies localized alert strings.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class NoRightToUpdateFirmwareException : GeneralHttpRequestException
	{
		public NoRightToUpdateFirmwareException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a no right to update firmware exception";
		public override string AlertTitle => NMResources.GetString("no_right_to_update_firmware_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("no_right_to_update_firmware_exception_alert_message");
	}
}
