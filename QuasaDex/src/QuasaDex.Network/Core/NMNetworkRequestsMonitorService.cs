/*
 * Keeps a locked map from fresh Guid ids to request descriptions, tracing each start and stop with
 * the running count.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Platform;

namespace QuasaDex.Network.Core
{
    /// <summary>
    /// Keeps track of the network requests the app has running, each under the id its start gave.
    /// </summary>
    public interface INMNetworkRequestsMonitorService
    {
        Guid StartNetworkRequest(string description, bool supportRetry);

        void StopNetworkRequest(Guid requestId);
    }

    public class NMNetworkRequestsMonitorService : INMNetworkRequestsMonitorService
    {
        private const string Tag = "NMNetworkRequestsMonitorService";

        private readonly Dictionary<Guid, string> _runningRequests = new Dictionary<Guid, string>();

        public Guid StartNetworkRequest(string description, bool supportRetry)
        {
            // A new Guid per start keeps two requests with the same description apart.
            var requestId = Guid.NewGuid();
            // The lock also covers the count read in the trace, so the logged number matches the
            // map after this add.
            lock (_runningRequests)
            {
                _runningRequests[requestId] = description;
                Mvx.TaggedTrace(Tag, "Started {0} ({1} running)", description, _runningRequests.Count);
            }
            return requestId;
        }

        public void StopNetworkRequest(Guid requestId)
        {
            lock (_runningRequests)
            {
                // An unknown or already stopped id has no effect and writes no trace.
                if (_runningRequests.Remove(requestId, out var description))
                {
                    Mvx.TaggedTrace(Tag, "Stopped {0} ({1} running)", description, _runningRequests.Count);
                }
            }
        }
    }
}
