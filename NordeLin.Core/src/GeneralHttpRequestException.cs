/*
 * Base class for errors built from an HTTP response. It records the request URL and status code
 * and assembles a debug message that subclasses adjust through two protected hooks.
 */
using System;
using System.Net;
using System.Net.Http;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class GeneralHttpRequestException : GeneralException
	{
		public GeneralHttpRequestException (HttpResponseMessage responseMessage)
		{
			// A response with no request message leaves RequestUrl null instead of throwing.
			RequestUrl = responseMessage.RequestMessage?.RequestUri;
			ResponseStatusCode = responseMessage.StatusCode;
		}

		public Uri RequestUrl { get; private set; }
		public HttpStatusCode ResponseStatusCode { get; private set; }


		/// <summary>
		/// For a 404 response, the format string receives the URL, 404 and NotFound, and the suffix
		/// is then appended with no separator.
		/// </summary>
		public override string DebugMessage => $"{AlertMessage}\n\n" +
										       string.Format(DebugMessageFormatString, RequestUrl, (int)ResponseStatusCode, ResponseStatusCode) +
											   $"{DebugMessageSuffix}";
		protected virtual string DebugMessageFormatString => NMResources.GetString("http_request_exception_alert_debug_message");
		protected virtual string DebugMessageSuffix => string.Empty;


		public override string ExceptionName => "an unexpected http request exception";

		public override string AlertTitle => NMResources.GetString("http_request_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("http_request_exception_alert_message");
	}
}
