/*
 * Wraps an HTTP response rejecting an invitation token. The URL, status code and debug text come
 * unchanged from GeneralHttpRequestException; only the name and alert strings are replaced.
 */
using System.Net.Http;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class InvalidInvitationTokenException : GeneralHttpRequestException
	{
		public InvalidInvitationTokenException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "an invalid invitation token";
		public override string AlertTitle => NMResources.GetString("invalid_invitation_token_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("invalid_invitation_token_exception_alert_message");
	}
}
