using System;

namespace QuasaDex.Misc.Core
{
    /// <summary>
    /// A first-in first-out byte queue of fixed capacity; appending past the capacity drops the
    /// oldest bytes.
    /// </summary>
    public class NMFifoByteBuffer
    {
        private readonly byte[] _buffer;
        private int _start;

        public NMFifoByteBuffer(int capacity)
        {
            _buffer = new byte[capacity];
        }

        public int Length { get; private set; }

        public void Append(byte[] data)
        {
            foreach (var b in data)
            {
                if (Length == _buffer.Length)
                {
                    _start = (_start + 1) % _buffer.Length;
                    Length--;
                }
                _buffer[(_start + Length) % _buffer.Length] = b;
                Length++;
            }
        }

        /// <summary>
        /// Fills the destination with the oldest bytes and removes them; throws when fewer are held.
        /// </summary>
        public void Read(byte[] destination)
        {
            if (destination.Length > Length)
            {
                throw new InvalidOperationException("Not enough bytes buffered");
            }
            for (int i = 0; i < destination.Length; i++)
            {
                destination[i] = _buffer[(_start + i) % _buffer.Length];
            }
            _start = (_start + destination.Length) % _buffer.Length;
            Length -= destination.Length;
        }
    }
}
