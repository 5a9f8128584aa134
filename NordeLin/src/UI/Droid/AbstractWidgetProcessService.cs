/*
 * Keeps one cancellation token per string key, so that starting a new request under a key cancels
 * the earlier request with that key. Each EnsureCancellationNotRequested overload registers the
 * key, awaits the given task and runs onSuccess only if its token was not cancelled in the
 * meantime. A cancelled token turns both success and failure into an OperationCanceledException.
 * The map is shared across threads and is only touched inside the lock. Derived classes get the
 * three injected services.
 */
using NordeLin.Core;
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using NLog;

namespace NordeLin.UI.Droid
{
    public class AbstractWidgetProcessService
    {
        /// <summary>
        /// Maps each key to the token source of its latest request; older sources are cancelled and
        /// dropped when replaced.
        /// </summary>
        private readonly IDictionary<string, CancellationTokenSource> _requestsCancellationMap;
        private object _requestsCancellationMapLockObject = new object();

        protected readonly IExceptionReportingService _exceptionReportingService;
        protected readonly ICameraProcessService _cameraProcessService;
        protected readonly ICameraDataService _cameraDataService;

        public AbstractWidgetProcessService(IExceptionReportingService exceptionReportingService, ICameraProcessService cameraProcessService, ICameraDataService cameraDataService)
        {
            _exceptionReportingService = exceptionReportingService;
            _cameraProcessService = cameraProcessService;
            _cameraDataService = cameraDataService;

            _requestsCancellationMap = new Dictionary<string, CancellationTokenSource>();
        }

        public async Task<ReturnResult> EnsureCancellationNotRequested<ReturnResult>(string key, 
            Task task, Func<ReturnResult> onSuccess)
        {
            // The token is registered before awaiting, so a later call with the same key can
            // cancel this one while the task runs.
            var token = CancelAndAddTokenSource(key);
            try
            {
                // ConfigureAwait(false) lets onSuccess run on a thread-pool thread rather than the
                // caller's context.
                await task.ConfigureAwait(false);

                // The task is never given the token, so it runs to completion; this check only
                // discards its outcome if a newer request superseded it.
                token.ThrowIfCancellationRequested();

                return onSuccess();
            }
            catch (Exception ex)
            {
                // When a superseded request fails, the caller sees a cancellation rather than the
                // task's own exception.
                token.ThrowIfCancellationRequested();
                throw ex;
            }
        }

        public async Task<ReturnResult> EnsureCancellationNotRequested<TaskResult, ReturnResult>(string key, 
            Task<TaskResult> task, Func<TaskResult, ReturnResult> onSuccess)
        {
            var token = CancelAndAddTokenSource(key);
            try
            {
                var result = await task.ConfigureAwait(false);

                token.ThrowIfCancellationRequested();

                return onSuccess(result);
            }
            catch (Exception ex)
            {
                token.ThrowIfCancellationRequested();
                throw ex;
            }
        }

        private CancellationToken CancelAndAddTokenSource(string key)
        {
            CancellationTokenSource cancellationTokenSource;
            lock (_requestsCancellationMapLockObject)
            {
                // An earlier request under the same key is cancelled and its source removed before
                // the new one is added.
                if (_requestsCancellationMap.TryGetValue(key, out cancellationTokenSource))
                {
                    cancellationTokenSource.Cancel();
                    _requestsCancellationMap.Remove(key);
                }
                cancellationTokenSource = new CancellationTokenSource();
                _requestsCancellationMap.Add(key, cancellationTokenSource);
            }
            return cancellationTokenSource.Token;
        }

        public void CancelAllTokenSources()
        {
            lock (_requestsCancellationMapLockObject)
            {
                if (_requestsCancellationMap != null)
                {
                    foreach (var key in _requestsCancellationMap.Keys)
                    {
                        // Sources are cancelled but stay in the map; the next call with the same
                        // key cancels again and replaces the entry.
                        _requestsCancellationMap[key]?.Cancel();
                    }
                }
            }
        }
    }
}
