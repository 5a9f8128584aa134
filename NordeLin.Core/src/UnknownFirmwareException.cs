/*
 * Wraps an HTTP response reporting an unknown firmware. It keeps the base capture of URL and
 * status and the base debug formatting, replacing only the name and alert strings.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UnknownFirmwareException : GeneralHttpRequestException
	{
		public UnknownFirmwareException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a unknown firmware exception";
		public override string AlertTitle => NMResources.GetString("unknown_firmware_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("unknown_firmware_exception_alert_message");
	}
}
