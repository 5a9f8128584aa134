/*
 * Signals that no internet connection is available and carries no data. Unlike the timeout
 * exceptions, it reads its debug message from its own resource key, separate from the alert text.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class MissingInternetConnectionException : GeneralException
	{
        public override string DebugMessage => NMResources.GetString("missing_internet_connection_exception_alert_debug_message");

		public override string ExceptionName => "a missing internet connection exception";
		public override string AlertTitle => NMResources.GetString("missing_internet_connection_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("missing_internet_connection_exception_alert_message");

        public MissingInternetConnectionException()
        {
        }
    }
}
