/*
 * Wraps an HTTP response reporting an unknown language or device type. No fields are added, so the
 * debug text, URL and status code all come from GeneralHttpRequestException, while the title and
 * message are localized.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UnknownLanguageOrDeviceTypeException : GeneralHttpRequestException
	{
		public UnknownLanguageOrDeviceTypeException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "an unknown language or device type exception";
		public override string AlertTitle => NMResources.GetString("unknown_language_or_devicetype_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("unknown_language_or_devicetype_exception_alert_message");
	}
}
