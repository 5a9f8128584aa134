/*
 * Lets concurrent callers share one run per key: the first caller registers a TaskCompletionSource
 * under the lock and starts the factory, and later callers join its task. Each caller's token
 * cancels only its own WaitAsync, not the shared run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Platform;

namespace QuasaDex
{
    /// <summary>
    /// Runs one task per key at a time: a caller asking for a key that is already running waits for
    /// that run instead of starting another. A caller's token cancels only its own wait.
    /// </summary>
    public class NMTaskCollapser<T>
    {
        private readonly string _name;
        private readonly Dictionary<string, Task<T>> _running = new Dictionary<string, Task<T>>();

        public NMTaskCollapser(string name)
        {
            _name = name;
        }

        public Task<T> RunCollapsed(string key, Func<Task<T>> taskFactory, CancellationToken cancellationToken)
        {
            TaskCompletionSource<T> completion = null;
            Task<T> task;
            lock (_running)
            {
                if (_running.TryGetValue(key, out task))
                {
                    Mvx.TaggedTrace(_name, "Joining the running task for {0}", key);
                }
                else
                {
                    // Continuations run asynchronously, so waiters never run inline inside
                    // SetResult.
                    completion = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
                    task = completion.Task;
                    _running[key] = task;
                }
            }

            if (completion != null)
            {
                // Started outside the lock, so the factory's synchronous part never holds up other
                // callers.
                Run(key, taskFactory, completion);
            }
            return task.WaitAsync(cancellationToken);
        }

        private async void Run(string key, Func<Task<T>> taskFactory, TaskCompletionSource<T> completion)
        {
            try
            {
                var result = await taskFactory();
                // The key is removed before completing, so any caller after completion starts a
                // new run rather than joining a finished task.
                Remove(key);
                completion.SetResult(result);
            }
            catch (Exception ex)
            {
                // Also reached when the factory throws before returning a task; every waiter gets
                // the exception.
                Remove(key);
                completion.SetException(ex);
            }
        }

        private void Remove(string key)
        {
            lock (_running)
            {
                _running.Remove(key);
            }
        }
    }
}
