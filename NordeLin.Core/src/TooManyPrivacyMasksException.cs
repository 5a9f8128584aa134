/*
 * Wraps an HTTP response reporting too many privacy masks. It declares no fields, so the request
 * URL, status code and debug message are those captured by the base constructor.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class TooManyPrivacyMasksException : GeneralHttpRequestException
	{
		public TooManyPrivacyMasksException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a too many privacy masks exception";
		public override string AlertTitle => NMResources.GetString("too_many_privacy_masks_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("too_many_privacy_masks_exception_alert_message");
	}

}
