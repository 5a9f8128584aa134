/*
 * Wraps an HTTP response for a camera that does not exist. It reuses the base URL, status and
 * debug formatting and sets only its name and alert strings.
 */
using System.Net.Http;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class NonExistingCameraException : GeneralHttpRequestException
	{
		public NonExistingCameraException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a non existing camera exception";
		public override string AlertTitle => NMResources.GetString("non_existing_camera_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("non_existing_camera_exception_alert_message");
	}
}
