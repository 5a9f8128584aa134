/*
 * Reduces a possibly nested AggregateException to the first exception it wraps, once every level
 * of nesting has been flattened.
 */
using System;

namespace NordeLin.Core
{
    public static class AggregateExceptionExtensionMethods
    {
        public static Exception GetInnerMostException(this AggregateException exception)
        {
            return exception.Flatten().InnerException;
        }
    }
}
