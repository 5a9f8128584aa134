using System;
using System.Threading;

namespace QuasaDex.Misc.Core
{
    /// <summary>
    /// Calls an action every interval from Start until Cancel; it can be started again.
    /// </summary>
    public class NMRepeatingTimer
    {
        private readonly int _intervalInMillis;
        private readonly Action _action;
        private Timer _timer;

        public NMRepeatingTimer(int intervalInMillis, Action action)
        {
            _intervalInMillis = intervalInMillis;
            _action = action;
        }

        public void Start()
        {
            Cancel();
            _timer = new Timer(_ => _action(), null, _intervalInMillis, _intervalInMillis);
        }

        public void Cancel()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
