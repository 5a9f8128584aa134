/*
 * Signals a failed response challenge and holds no data. Its debug message, title and message come
 * from three separate resource keys, so the debug text can differ from the alert.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class ResponseChallengeFailedException : GeneralException
	{
		public ResponseChallengeFailedException()
		{
		}


		public override string DebugMessage => NMResources.GetString("response_challenge_failed_exception_alert_debug_message");
		public override string ExceptionName => "a Response Challenge failed exception";
		public override string AlertTitle => NMResources.GetString("response_challenge_failed_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("response_challenge_failed_exception_alert_message");
	}
}
