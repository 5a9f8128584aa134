/*
 * Wraps an HTTP response reporting too many bounced friend requests. The URL, status code and
 * debug text come from the base class, while the name and alert strings are replaced.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class TooManyBouncedFriendRequestException : GeneralHttpRequestException
	{
		public TooManyBouncedFriendRequestException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a too many bounced friend request exception";
		public override string AlertTitle => NMResources.GetString("too_many_bounced_friend_request_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("too_many_bounced_friend_request_exception_alert_message");
	}
}
