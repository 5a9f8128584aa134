/*
 * Signals a camera scanning timeout. It holds no data, takes its localized title and message from
 * resources, and echoes AlertMessage as its debug message.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class CameraScanningTimeoutException : GeneralException
	{
        public CameraScanningTimeoutException()
        {
        }

		public override string DebugMessage => AlertMessage;

		public override string ExceptionName => "a camera scanning timeout exception";
		public override string AlertTitle => NMResources.GetString("camera_scanning_timeout_exception_title");
		public override string AlertMessage => NMResources.GetString("camera_scanning_timeout_exception_message");
    }
}
