/*
 * Signals that a request needed a logged-in user, and remembers the destination URL for the debug
 * text.
 */
using System;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class NotLoggedInException : GeneralException
	{
		public NotLoggedInException(Uri destinationUrl)
		{
			DestinationUrl = destinationUrl;
		}


		public Uri DestinationUrl { get; private set; }

		/// <summary>
		/// Builds the alert message, a newline, then the resource label joined to the URL; a null
		/// URL yields an empty tail.
		/// </summary>
		public override string DebugMessage => $"{AlertMessage}\n" +
											   $"{NMResources.GetString("not_logged_in_exception_alert_debug_message")}{DestinationUrl?.ToString()}";

		public override string ExceptionName => "a not logged in exception";
		public override string AlertTitle => NMResources.GetString("not_logged_in_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("not_logged_in_exception_alert_message");
	}

}
