using System.Collections.Generic;

namespace NordeLin.Core
{
    /// <summary>
    /// The app's log files.
    /// </summary>
    public interface ILoggingService
    {
        IList<string> LogFiles { get; }
    }
}
