/*
 * Holds string constants for date-time formatting patterns, and for OAuth 2.0 token-request
 * parameter keys and grant-type values.
 */
namespace NordeLin.Library.Core
{
    public static class DateTimeFormats
    {
        /// <summary>
        /// FFFFFFF omits trailing zero fraction digits; %K adds Z for UTC, an offset for local
        /// times, or nothing when unspecified.
        /// </summary>
        public const string FullFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'FFFFFFF%K";
        public const string NoMilliseconds = "yyyy'-'MM'-'dd'T'HH':'mm':'ss%K";
        // Readable formats
        public const string YearMonthDay = "yyyy-MM-dd";
        public const string LongMonthYear = "MMMM yyyy";
        public const string ReadableGermanDay = "dd.MM.yyyy";
        /// <summary>
        /// The backslash makes the colon literal instead of the culture's time separator.
        /// </summary>
        public const string ReadableGermanTimeNoSeconds = @"HH\:mm";
    }

    public static class OAuth2BackendConstants
    {
        public const string ScopeKey = "scope";
        public const string AuthorizationCodeKey = "code";
        public const string RefreshTokenKey = "refresh_token";
        public const string ClientIdKey = "client_id";
        public const string ClientSecretKey = "client_secret";
        public const string RedirectUriKey = "redirect_uri";
        public const string CodeVerifierKey = "code_verifier";
        public const string GrantTypeKey = "grant_type";
        public const string GrantTypeAuthorizationCodeValue = "authorization_code";
        /// <summary>
        /// Same text as RefreshTokenKey, but used as the grant_type value rather than a field name.
        /// </summary>
        public const string GrantTypeRefreshTokenValue = "refresh_token";
    }
}
