/*
 * Wraps an HTTP response reporting too many secure masks. Only the name and localized alert
 * strings are overridden; the base class supplies the URL, status code and debug text.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class TooManySecureMasksException : GeneralHttpRequestException
	{
		public TooManySecureMasksException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a too many secure masks exception";
		public override string AlertTitle => NMResources.GetString("too_many_secure_masks_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("too_many_secure_masks_exception_alert_message");
	}
}
