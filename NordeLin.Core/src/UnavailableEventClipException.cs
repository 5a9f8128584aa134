/*
 * Wraps an HTTP response reporting an unavailable event clip. No fields are added, so the URL,
 * status code and debug message come from the base class constructor and formatting.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UnavailableEventClipException : GeneralHttpRequestException
	{
		public UnavailableEventClipException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "an unavailable event clip exception";
		public override string AlertTitle => NMResources.GetString("unavailable_event_clip_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("unavailable_event_clip_exception_alert_message");
	}
}
