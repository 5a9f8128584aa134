/*
 * Wraps an HTTP response reporting an unavailable event. It overrides only the name and the
 * localized alert title and message, and inherits the URL, status and debug text.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UnavailableEventException : GeneralHttpRequestException
	{
		public UnavailableEventException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a unavailable event exception";
		public override string AlertTitle => NMResources.GetString("unavailable_event_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("unavailable_event_exception_alert_message");
	}
}
