/*
 * Wraps an HTTP response reporting that a bulk event is unavailable. It sets only the name and
 * localized alert strings, leaving URL, status and debug formatting to
 * GeneralHttpRequestException.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UnavailableBulkEventException : GeneralHttpRequestException
	{
		public UnavailableBulkEventException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "an unavailable bulk event exception";
		public override string AlertTitle => NMResources.GetString("unavailable_bulk_event_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("unavailable_bulk_event_exception_alert_message");
	}
}
