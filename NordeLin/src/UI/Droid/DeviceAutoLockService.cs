/*
 * Stops and restores the device's automatic screen lock through one Android full wake lock,
 * created once per instance from the application context.
 */
using Android.App;
using Android.OS;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    public class DeviceAutoLockService : IDeviceAutoLockService
    {
        private const string DEVICE_AUTO_LOCK_WAKE_LOG_TAG = "DeviceAutoLockServiceWakeLogTag";
        private readonly PowerManager.WakeLock _wakeLock;

        public DeviceAutoLockService()
        {
            var powerManager = (PowerManager)Application.Context.GetSystemService(Application.PowerService);
            _wakeLock = powerManager.NewWakeLock(WakeLockFlags.Full, DEVICE_AUTO_LOCK_WAKE_LOG_TAG);
        }

        public void DisableAutoLock()
        {
            // Android wake locks are reference-counted by default, so each call adds one hold.
            _wakeLock.Acquire();
        }

        public void EnableAutoLock()
        {
            // Release throws when the lock is not held, so this check makes extra calls a no-op.
            if (_wakeLock.IsHeld)
            {
                _wakeLock.Release();
            }
        }
    }
}
