/*
 * Routes tagged, formatted log lines to the MvvmCross trace through a resolvable logging service.
 * NMLog.Log looks that service up on every call and drops the line when none is registered, so
 * logging before setup or without a registration does nothing.
 */
using MvvmCross.Platform;

namespace QuasaDex.Misc.Core.Logging
{
    /// <summary>
    /// The QuasaDex libraries' own log, written to the app's trace.
    /// </summary>
    public interface IQuasaDexLoggingService
    {
        void Log(string tag, string format, params object[] args);
    }

    public class QuasaDexLoggingService : IQuasaDexLoggingService
    {
        public void Log(string tag, string format, params object[] args)
        {
            Mvx.TaggedTrace(tag, format, args);
        }
    }

    public static class NMLog
    {
        public static void Log(string tag, string format, params object[] args)
        {
            if (Mvx.TryResolve(out IQuasaDexLoggingService loggingService))
            {
                loggingService.Log(tag, format, args);
            }
        }
    }
}
