// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it): the stand-in's host.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Host
{
    public sealed partial class AndroidDevice
    {
        readonly Queue<short> _microphone = new Queue<short>();

        /// <summary>Sound reaching the phone's microphone, as 16-bit samples; a recording reads it in order.</summary>
        public void Speak(short[] samples)
        {
            lock (_microphone)
            {
                foreach (var sample in samples) _microphone.Enqueue(sample);
                Monitor.PulseAll(_microphone);
            }
        }

        /// <summary>Waits while nothing was heard and the recording goes on; then gives what was heard, up to size samples.</summary>
        internal int Listen(short[] buffer, int offset, int size, Func<bool> recording)
        {
            lock (_microphone)
            {
                while (_microphone.Count == 0 && recording()) Monitor.Wait(_microphone, 50);
                int n = 0;
                while (n < size && _microphone.Count > 0) buffer[offset + n++] = _microphone.Dequeue();
                return n;
            }
        }
    }
}
