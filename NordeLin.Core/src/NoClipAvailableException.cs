/*
 * Wraps an HTTP response reporting that no clip is available. Its alert strings use keys named
 * no_clip_expected, and the debug text comes unchanged from the base class.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class NoClipAvailableException : GeneralHttpRequestException
	{
		public NoClipAvailableException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a no clip expected exception";
		public override string AlertTitle => NMResources.GetString("no_clip_expected_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("no_clip_expected_exception_alert_message");
	}
}
