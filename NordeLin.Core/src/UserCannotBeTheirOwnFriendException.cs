/*
 * Wraps an HTTP response reporting that a user cannot befriend themselves. It adds no data and
 * overrides only the name and localized alert strings, leaving debug formatting to the base class.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UserCannotBeTheirOwnFriendException : GeneralHttpRequestException
	{
		public UserCannotBeTheirOwnFriendException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


        public override string ExceptionName => "a user cannot be their own friend exception";
		public override string AlertTitle => NMResources.GetString("user_cannot_be_their_own_friend_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("user_cannot_be_their_own_friend_exception_alert_message");
	}
}
