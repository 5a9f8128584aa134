using System;

namespace NordeLin.Core
{
    /// <summary>
    /// Offers the user a fix for a failed push registration where one exists.
    /// </summary>
    public interface IPushNotificationExceptionResolver
    {
        bool Resolve(Exception ex);
    }

    /// <summary>
    /// A push registration step failed; the inner exception tells why.
    /// </summary>
    public class PushNotificationException : Exception
    {
        public PushNotificationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
