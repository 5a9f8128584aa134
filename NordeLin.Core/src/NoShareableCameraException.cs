/*
 * Wraps an HTTP response reporting no shareable camera. Apart from its name and localized title
 * and message, all behaviour, including the debug message, comes from GeneralHttpRequestException.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class NoShareableCameraException : GeneralHttpRequestException
	{
        public NoShareableCameraException(HttpResponseMessage responseMessage) : base(responseMessage)
        {
        }


		public override string ExceptionName => "a no shareable camera exception";
		public override string AlertTitle => NMResources.GetString("no_shareable_camera_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("no_shareable_camera_exception_alert_message");
    }

}
