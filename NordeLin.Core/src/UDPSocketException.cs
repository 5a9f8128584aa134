/*
 * Signals a UDP socket failure and carries no data. Its debug message, title and message each come
 * from a separate resource key.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UDPSocketException : GeneralException
	{
		public UDPSocketException()
		{
		}


		public override string DebugMessage => NMResources.GetString("udp_socket_exception_alert_debug_message");
		public override string ExceptionName => "an UDP Socket exception";
		public override string AlertTitle => NMResources.GetString("udp_socket_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("udp_socket_exception_alert_message");
	}
}
