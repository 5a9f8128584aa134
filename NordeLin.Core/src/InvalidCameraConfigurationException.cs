/*
 * Wraps an HTTP response that signalled an invalid camera configuration. It adds no data, keeps
 * the base debug message format, and only supplies its own name and localized alert strings.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class InvalidCameraConfigurationException : GeneralHttpRequestException
	{
		public InvalidCameraConfigurationException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "an invalid camera configuration exception";
		public override string AlertTitle => NMResources.GetString("invalid_camera_configuration_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("invalid_camera_configuration_exception_alert_message");
	}
}
