// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using Android.Graphics;

namespace Android.Views
{
    public enum MetaKeyStates { }
    public enum Edge { }
    public enum InputSourceType { }
    [Flags]
    public enum MotionEventFlags { }

    /// <summary>
    /// A touch event as Android delivers it: the action (with the index of the pointer going down or up),
    /// each pointer's id and position, and the times. Transform moves the positions, not the raw (screen) ones.
    /// </summary>
    public sealed partial class MotionEvent : Java.Lang.Object
    {
        int[] _ids;
        float[] _x, _y;
        float _rawDx, _rawDy;

        MotionEvent() { }

        internal MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            _ids = new[] { 0 };
            _x = new[] { x };
            _y = new[] { y };
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, int pointerCount, int[] pointerIds,
            PointerCoords[] pointerCoords, MetaKeyStates metaState, float xPrecision, float yPrecision, int deviceId, Edge edgeFlags,
            InputSourceType source, MotionEventFlags flags)
        {
            // Only the action, event time, pointer ids and positions are kept; the down time, meta
            // state, precisions, device id, edge flags, source and flags are ignored, which
            // Android's Obtain records.
            var e = new MotionEvent { Action = action, EventTime = eventTime, _ids = new int[pointerCount], _x = new float[pointerCount], _y = new float[pointerCount] };
            for (int i = 0; i < pointerCount; i++)
            {
                e._ids[i] = pointerIds[i];
                e._x[i] = pointerCoords[i].X;
                e._y[i] = pointerCoords[i].Y;
            }
            return e;
        }

        public static MotionEvent Obtain(MotionEvent other) =>
            new MotionEvent { Action = other.Action, EventTime = other.EventTime, _ids = (int[])other._ids.Clone(),
                _x = (float[])other._x.Clone(), _y = (float[])other._y.Clone(), _rawDx = other._rawDx, _rawDy = other._rawDy };

        public MotionEventActions Action { get; set; }
        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
        public int ActionIndex => (int)(Action & MotionEventActions.PointerIndexMask) >> (int)MotionEventActions.PointerIndexShift;
        public long EventTime { get; private set; }
        public int PointerCount => _ids.Length;
        public float X => _x[0];
        public float Y => _y[0];
        public float RawX => _x[0] - _rawDx;
        public float RawY => _y[0] - _rawDy;

        public float GetX(int pointerIndex) => _x[pointerIndex];
        public float GetY(int pointerIndex) => _y[pointerIndex];
        public int GetPointerId(int pointerIndex) => _ids[pointerIndex];
        public int FindPointerIndex(int pointerId) => Array.IndexOf(_ids, pointerId);

        public void OffsetLocation(float deltaX, float deltaY)
        {
            for (int i = 0; i < _ids.Length; i++)
            {
                _x[i] += deltaX;
                _y[i] += deltaY;
            }
            _rawDx += deltaX;
            _rawDy += deltaY;
        }

        public void Transform(Matrix matrix)
        {
            float x0 = _x[0], y0 = _y[0];
            var points = new float[2];
            for (int i = 0; i < _ids.Length; i++)
            {
                points[0] = _x[i];
                points[1] = _y[i];
                matrix.MapPoints(points);
                _x[i] = points[0];
                _y[i] = points[1];
            }
            _rawDx += _x[0] - x0;
            _rawDy += _y[0] - y0;
        }

        public partial class PointerCoords : Java.Lang.Object
        {
            public float X { get; set; }
            public float Y { get; set; }
        }
    }
}
