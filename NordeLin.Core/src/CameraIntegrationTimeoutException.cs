/*
 * Signals a camera integration timeout and carries no extra data. Title and message are localized
 * resource strings, and DebugMessage simply returns AlertMessage, so logs carry the user-facing
 * wording.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class CameraIntegrationTimeoutException : GeneralException
	{
        public CameraIntegrationTimeoutException()
        {
        }

		public override string DebugMessage => AlertMessage;

		public override string ExceptionName => "a camera integration timeout exception";
		public override string AlertTitle => NMResources.GetString("camera_integration_timeout_exception_title");
		public override string AlertMessage => NMResources.GetString("camera_integration_timeout_exception_message");
    }
}
