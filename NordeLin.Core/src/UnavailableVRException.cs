/*
 * Wraps an HTTP response reporting that VR is unavailable. The base class supplies the URL, status
 * code and debug text, and this class adds its name and alert strings.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UnavailableVRException : GeneralHttpRequestException
	{
        public UnavailableVRException(HttpResponseMessage responseMessage) : base(responseMessage)
        {
        }


		public override string ExceptionName => "a unavailable VR exception";
		public override string AlertTitle => NMResources.GetString("unavailable_vr_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("unavailable_vr_exception_alert_message");
	}

}
