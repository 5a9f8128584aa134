using System;

namespace NordeLin.Core
{
    /// <summary>
    /// Collects debug log lines in memory.
    /// </summary>
    public interface ICollectLogsService
    {
        string Logs { get; }
        event EventHandler LogsChanged;
        event EventHandler LogsEnded;
        void Start(params string[] messages);
        void Append(params string[] messages);
        void End(params string[] messages);
        void Reset();
    }
}
