/*
 * Reports a rejected authorization code from an HTTP response. It replaces the inherited debug
 * format string and uses the code as the debug suffix, so the code appears at the very end of the
 * debug text.
 */
using System.Net.Http;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class InvalidAuthorizationCodeException : GeneralHttpRequestException
    {
        public InvalidAuthorizationCodeException(HttpResponseMessage responseMessage, string authorizationCode) : base(responseMessage)
        {
            AuthorizationCode = authorizationCode;
        }

        public string AuthorizationCode { get; private set; }

        protected override string DebugMessageFormatString => NMResources.GetString("invalid_authorization_code_exception_alert_debug_message");
        protected override string DebugMessageSuffix => AuthorizationCode;

        public override string ExceptionName => "an invalid authorization code exception";

		public override string AlertTitle => NMResources.GetString("invalid_authorization_code_exception_alert_title");
        /// <summary>
        /// The code is appended directly to the localized message with no separator, so any spacing
        /// must come from the resource string.
        /// </summary>
        public override string AlertMessage => NMResources.GetString("invalid_authorization_code_exception_alert_message") + AuthorizationCode;
    }
}
