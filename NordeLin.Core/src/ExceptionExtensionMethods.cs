/*
 * Extracts an HTTP status code from an exception, if one can be found. An AggregateException is
 * first reduced to its first flattened inner exception. From there, a GeneralHttpRequestException
 * gives its stored code directly. An HttpRequestException instead has its code parsed out of the
 * message text. Any other exception type yields false and the default status code.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace NordeLin.Core
{

    public static class ExceptionExtensionMethods
    {
        /// <summary>
        /// Returns a value indicating whether this exception has an HTTP status code, and outputs it.
        ///
        /// This affects AggregateExceptions looking into their InnerExceptions as well as HttpRequestException and GeneralHttpRequestExceptions
        /// </summary>
        public static bool TryGetStatusCode(this Exception exception, out HttpStatusCode statusCode)
        {
            // Unwrapping first lets faulted-task exceptions be checked the same way as exceptions
            // thrown directly.
            if (exception is AggregateException)
            {
                exception = (exception as AggregateException).GetInnerMostException();
            }

            // HttpRequestException carries no code property here, so the code has to be recovered
            // from its message.
            if (exception is HttpRequestException)
            {
                return TryParseStatusCodeFromHttpRequestException(exception as HttpRequestException, out statusCode);
            }
            if (exception is GeneralHttpRequestException)
            {
                var httpRequestException = exception as GeneralHttpRequestException;
                statusCode = httpRequestException.ResponseStatusCode;
                return true;
            }
            // The out parameter must be assigned on every path; default is numeric zero, not a
            // real status.
            statusCode = default;
            return false;
        }

        static bool TryParseStatusCodeFromHttpRequestException(HttpRequestException exception, out HttpStatusCode statusCode)
        {
            // Matches the leftmost run of digits followed by a space and more text; in a message
            // ending "404 (Not Found)." the group is 404, but any earlier digits followed by a
            // space would be taken instead.
            var regex = new Regex(@"(\d+) (.+)");
            var match = regex.Match(exception.Message);
            if (match.Success &&
                int.TryParse(match.Groups[1].Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) &&
                Enum.IsDefined(typeof(HttpStatusCode), number))
            {
                statusCode = (HttpStatusCode)number;
                return true;
            }

            statusCode = default;
            return false;
        }
    }
}
