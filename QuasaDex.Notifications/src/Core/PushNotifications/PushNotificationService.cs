/*
 * Wraps the push registration calls of INMPushNotificationService so that each one appears as a
 * running request in the network monitor for as long as it runs. The two IfNecessary methods first
 * check the stored token and skip the request when there is nothing to renew or remove.
 */
using System;
using System.Threading.Tasks;
using QuasaDex.Network.Core;

namespace QuasaDex.Notifications.Core.PushNotifications
{
    /// <summary>
    /// The app's push registration steps, each run as a monitored network request.
    /// </summary>
    public class PushNotificationService
    {
        private readonly INMNetworkRequestsMonitorService _networkRequestsMonitorService;
        private readonly INMPushNotificationService _pushNotificationService;

        public PushNotificationService(INMNetworkRequestsMonitorService networkRequestsMonitorService, INMPushNotificationService pushNotificationService)
        {
            _networkRequestsMonitorService = networkRequestsMonitorService;
            _pushNotificationService = pushNotificationService;
        }

        public virtual Task StartPushRegistrationFlow(bool forceReregister = false)
        {
            return RunMonitored("Push registration", () => _pushNotificationService.RegisterForPushNotifications(forceReregister));
        }

        /// <summary>
        /// Renews an existing registration; without one, only a forced call registers.
        /// </summary>
        public virtual Task UpdatePushRegistrationIfNecessary(bool forceReregister = false)
        {
            // A null token means the device is not registered. Renewing would then be a first
            // registration, which only a forced call performs.
            if (_pushNotificationService.PushToken == null && !forceReregister)
            {
                return Task.CompletedTask;
            }
            return RunMonitored("Push registration update", () => _pushNotificationService.RegisterForPushNotifications(forceReregister));
        }

        public virtual Task UnregisterPushRegistrationIfNecessary()
        {
            // Without a token there is nothing to remove, so no request is shown.
            if (_pushNotificationService.PushToken == null)
            {
                return Task.CompletedTask;
            }
            return RunMonitored("Push unregistration", _pushNotificationService.UnregisterFromPushNotifications);
        }

        private async Task RunMonitored(string description, Func<Task> request)
        {
            // These requests are announced with retry turned off.
            var requestId = _networkRequestsMonitorService.StartNetworkRequest(description, supportRetry: false);
            // The finally block ends the monitor entry whether the call succeeds or throws, and
            // the exception still reaches the caller.
            try
            {
                await request();
            }
            finally
            {
                _networkRequestsMonitorService.StopNetworkRequest(requestId);
            }
        }
    }
}
