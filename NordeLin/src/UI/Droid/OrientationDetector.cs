/*
 * Turns sensor angles from OrientationEventListener into portrait, landscape or reverse-landscape
 * states and raises OnOrientationChange once a new state settles. Readings are skipped while
 * system auto-rotate is off, then mapped to a type by 30-degree bands. A change updates the
 * current type and schedules the event 500 ms later on the main looper, cancelling any pending
 * one. ChangeOrientation lets callers force a type and lock out the previous one until the sensor
 * reports something else. Start and Stop enable and disable listening, and Refresh clears state so
 * that the next reading counts as a change.
 */
using System;
using Android.Provider;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Runtime;
using Android.OS;

namespace NordeLin.UI.Droid
{
    public class OrientationDetector : OrientationEventListener
    {
        /// <summary>
        /// A new change within 500 ms cancels the pending event, so only the last settled
        /// orientation is reported.
        /// </summary>
        private const int DelayTimeToNotifyChangeInMillis = 500;
        /// <summary>
        /// Half-width in degrees of each band around 0, 90 and 270; angles outside every band, such
        /// as 45, fall back to portrait.
        /// </summary>
        private const int Threshold = 30;

        public event EventHandler<OrientationArgs> OnOrientationChange;

        private Context _context;
        private bool _wasEnabled;
        private OrientationType _sensorOrientationType;
        private OrientationType _currentOrientationType;
        /// <summary>
        /// Type ignored from the sensor after a forced change; the first differing reading clears
        /// it.
        /// </summary>
        private OrientationType _preventedOrientationType;
        private Handler _delayHandler;

        public OrientationDetector(Context context, Orientation orientation) : base(context)
        {
            _context = context;
            // Bound to the main looper so that delayed events fire on the UI thread.
            _delayHandler = new Handler(Looper.MainLooper);
            _currentOrientationType = GetOrientationType(orientation);
            _preventedOrientationType = OrientationType.None;

        }

        private OrientationType GetOrientationType(Orientation orientation)
        {
            switch (orientation)
            {
                case Orientation.Landscape:
                    {
                        return OrientationType.Landscape;

                    }
                case Orientation.Portrait:
                case Orientation.Square:
                    {
                        return OrientationType.Portrait; ;
                    }

                default:
                    return OrientationType.None;
            }
        }

        public override void OnOrientationChanged(int orientation)
        {
            if (isAutoToRotationOff())
                return;

            // The listener passes -1 when the angle cannot be determined, for example with the
            // device lying flat.
            if (orientation == -1)
                return; //return ORIENTATION_UNKNOWN

            // Stored before the lock check, so SensorOrientationType also reflects readings that
            // the lock then drops.
            _sensorOrientationType = CalculateOrientationTypeFromAngle(orientation);

            // After being forced from Portrait to Landscape, a portrait reading is dropped here,
            // while a reverse-landscape reading clears the lock and goes on.
            if (IsPreventedOrientationType(_sensorOrientationType))
                return;

            if (_sensorOrientationType != _currentOrientationType)
            {
                _currentOrientationType = _sensorOrientationType;
                RaiseEventOrientationChangedWithDelay(DelayTimeToNotifyChangeInMillis);
            }
        }

        private bool isAutoToRotationOff()
        {
            // AccelerometerRotation is 1 when auto-rotate is on; a missing setting defaults to 0
            // and counts as off.
            return !(Settings.System.GetInt(_context.ContentResolver, Settings.System.AccelerometerRotation, 0) == 1);
        }

        private bool IsPreventedOrientationType(OrientationType orientationType)
        {
            bool isPrevented = _preventedOrientationType == orientationType;

            // Any reading that differs releases the lock, so a later return to that type is
            // accepted again.
            if (!isPrevented)
                _preventedOrientationType = OrientationType.None;

            return isPrevented;
        }

        private void ResetOrientationType()
        {
            // With current set to None, the next valid reading differs from it and raises an
            // event.
            _currentOrientationType = OrientationType.None;
            _preventedOrientationType = OrientationType.None;
        }


        public OrientationType CurrentOrientationType
        {
            get { return _currentOrientationType; }
        }


        public OrientationType SensorOrientationType
        {
            get { return _sensorOrientationType; }

        }

        public bool IsInPortraitMode
        {
            get { return _currentOrientationType == OrientationType.Portrait; }
        }

        public bool IsInReverseLandscapeMode
        {
            get { return _currentOrientationType == OrientationType.ReverseLandscape; }
        }


        public bool IsInNormalLandscapeMode
        {
            get { return _currentOrientationType == OrientationType.Landscape; }
        }

        public bool IsInLandscapeMode
        {
            get => IsInNormalLandscapeMode || IsInReverseLandscapeMode;
        }

        public void Start()
        {
            // _wasEnabled prevents enabling twice, and CanDetectOrientation is false when the
            // device has no usable sensor.
            if (!_wasEnabled && CanDetectOrientation())
            {
                _wasEnabled = true;
                Enable();
            }
        }

        public void Stop()
        {
            // Pending delayed events are dropped even if the listener was never enabled.
            _delayHandler.RemoveCallbacksAndMessages(null);

            if (_wasEnabled)
            {
                Disable();
                _wasEnabled = false;
            }
        }

        public void Refresh()
        {
            ResetOrientationType();

            if (!_wasEnabled)
                Start();
        }

        public void ChangeOrientation(OrientationType orientationType, bool shouldLockOrientationType = true)
        {
            if (shouldLockOrientationType)
                _preventedOrientationType = _currentOrientationType;

            _currentOrientationType = orientationType;

            // A delay of 0 raises the event synchronously on the calling thread, after cancelling
            // any pending sensor-driven event.
            RaiseEventOrientationChangedWithDelay(0);
        }


        private OrientationType CalculateOrientationTypeFromAngle(int orientation)
        {
            var result = OrientationType.Portrait;

            // Bands are checked with reverse landscape first and do not overlap at a 30-degree
            // threshold; for example 75 lies in 60 to 120 and gives ReverseLandscape, and 300 lies
            // in 240 to 300 and gives Landscape.
            if (IsReverseLandscape(orientation))
                result = OrientationType.ReverseLandscape;

            else if (IsLandscape(orientation))
                result = OrientationType.Landscape;

            else if (IsPortrait(orientation))
                result = OrientationType.Portrait;

            return result;
        }

        private bool IsLandscape(int orientation)
        {
            return orientation >= 270 - Threshold && orientation <= 270 + Threshold;
        }

        private bool IsReverseLandscape(int orientation)
        {
            return orientation >= 90 - Threshold && orientation <= 90 + Threshold;

        }

        private bool IsPortrait(int orientation) // Usually the default
        {
            return (orientation >= 360 - Threshold && orientation <= 360)
                    || (orientation >= 0 && orientation <= Threshold);
        }

        public void RaiseEventOrientationChangedWithDelay(int delay = DelayTimeToNotifyChangeInMillis)
        {
            // Each call cancels everything the handler has queued, so overlapping changes produce
            // a single event.
            _delayHandler.RemoveCallbacksAndMessages(null);
            if (delay > 0)
                _delayHandler.PostDelayed(() => RaiseOrientationChangeEvent(), delay);
            else
                RaiseOrientationChangeEvent();
        }

        private void RaiseOrientationChangeEvent()
        {
            // Reports the current type at the moment of raising, which may be newer than the type
            // that scheduled the call.
            OnOrientationChange?.Invoke(this, new OrientationArgs(_currentOrientationType));
        }


        public class OrientationArgs : EventArgs
        {
            public OrientationType OrientationType;

            public OrientationArgs(OrientationType orientationType)
            {
                OrientationType = orientationType;
            }
        }

        public enum OrientationType
        {
            Portrait,
            Landscape,
            ReverseLandscape,
            None
        }
    }
}
