/*
 * Reports a refresh token rejected in an HTTP response. It keeps the token passed by the caller
 * and places it at the end of both the debug text and the alert text.
 */
using System.Net.Http;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class InvalidRefreshTokenException : GeneralHttpRequestException
	{
		public InvalidRefreshTokenException(HttpResponseMessage responseMessage, string refreshToken) : base(responseMessage)
		{
			RefreshToken = refreshToken;
		}

		public string RefreshToken { get; private set; }

		protected override string DebugMessageFormatString => NMResources.GetString("invalid_refresh_token_exception_alert_debug_message");
		protected override string DebugMessageSuffix => RefreshToken;

		public override string ExceptionName => "an invalid refresh token exception";

		public override string AlertTitle => NMResources.GetString("invalid_refresh_token_exception_alert_title");
		/// <summary>
		/// The token is concatenated directly after the localized message, with no separator added.
		/// </summary>
		public override string AlertMessage => NMResources.GetString("invalid_refresh_token_exception_alert_message") + RefreshToken;
	}
}
