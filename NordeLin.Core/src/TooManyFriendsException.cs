/*
 * Wraps an HTTP response reporting too many friends. It keeps the base debug message and status
 * capture and supplies its own name and localized alert title and message.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class TooManyFriendsException : GeneralHttpRequestException
	{
		public TooManyFriendsException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a too many friends exception";
		public override string AlertTitle => NMResources.GetString("too_many_friends_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("too_many_friends_exception_alert_message");
	}
}
