/*
 * Wraps an HTTP response reporting too many favourites; its alert keys refer to favourite events.
 * Everything beyond the name and alert strings is inherited from GeneralHttpRequestException.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class TooManyFavouritesException : GeneralHttpRequestException
	{
		public TooManyFavouritesException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a too many favourites exception";
		public override string AlertTitle => NMResources.GetString("too_many_favourite_events_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("too_many_favourite_events_exception_alert_message");
	}
}
