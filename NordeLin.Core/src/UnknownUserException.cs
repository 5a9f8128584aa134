/*
 * Wraps an HTTP response reporting an unknown user. The base class captures the URL and status
 * code and builds the debug message, while this class supplies the alert strings.
 */
using System.Net.Http;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UnknownUserException : GeneralHttpRequestException
	{
		public UnknownUserException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}

		public override string ExceptionName => "a unknown user exception";
		public override string AlertTitle => NMResources.GetString("unknown_user_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("unknown_user_exception_alert_message");
	}

}
