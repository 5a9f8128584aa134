/*
 * Accumulates debug text in one in-memory buffer and frames each session between timestamped start
 * and end banners. Start writes its banner and then hands its messages to Append, which writes
 * them with a separator line and raises LogsChanged. End also goes through Append, then adds the
 * end banner and blank lines and raises LogsEnded. Logs reads the whole buffer as one string, and
 * Reset empties it.
 */
using System;
using System.Text;

namespace NordeLin.Core
{
    public class CollectLogsService : ICollectLogsService
    {
        #region Fields

        private StringBuilder _debugLog = new StringBuilder();

        #endregion

        #region Constructor

        public CollectLogsService()
        {

        }

        #endregion

        #region Members

        public string Logs
        {
            get
            {
                return _debugLog.ToString();
            }
        }

        public event EventHandler LogsChanged;
        public event EventHandler LogsEnded;

        public void Start(params string[] messages)
        {
            _debugLog.AppendLine("======= STARTING at " + DateTime.Now.ToString() + " =======");

            Append(messages);
        }

        void AppendSingleMessage(string message)
        {
            _debugLog.AppendLine(message);
            RaiseEventDebugLogsChanged();
        }

        public void Append(params string[] messages)
        {
            // With null or no messages, the separator line is still written and LogsChanged still
            // fires.
            if (messages != null && messages.Length > 0)
            {
                foreach (var message in messages)
                {
                    _debugLog.AppendLine(message);
                }
            }

            _debugLog.AppendLine("**************");

            RaiseEventDebugLogsChanged();
        }

        public void End(params string[] messages)
        {
            Append(messages);

            _debugLog.AppendLine("======= ENDED at " + DateTime.Now.ToString() + " =======");

            _debugLog.AppendLine();
            _debugLog.AppendLine();
            _debugLog.AppendLine();

            // Only LogsEnded fires here; the LogsChanged raised inside Append came before the end
            // banner was written.
            RaiseEventDebugLogsEnded();
        }

        public void Reset()
        {
            _debugLog.Clear();

            RaiseEventDebugLogsChanged();
        }

        void RaiseEventDebugLogsChanged()
        {
            LogsChanged?.Invoke(this, EventArgs.Empty);
        }

        void RaiseEventDebugLogsEnded()
        {
            LogsEnded?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
