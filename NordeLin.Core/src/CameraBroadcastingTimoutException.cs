/*
 * Signals a camera broadcasting timeout. It supplies a localized alert title and message from
 * NMResources and reuses the alert message as its debug text, so both carry the same wording.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class CameraBroadcastingTimoutException : GeneralException
	{
        public CameraBroadcastingTimoutException()
        {
        }

		public override string DebugMessage => AlertMessage;

		public override string ExceptionName => "a camera broadcasting timeout exception";
		public override string AlertTitle => NMResources.GetString("camera_broadcasting_timeout_exception_title");
		public override string AlertMessage => NMResources.GetString("camera_broadcasting_timeout_exception_message");
    }
}
