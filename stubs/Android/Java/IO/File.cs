// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.IO;

namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        public File(string pathname) { Path = pathname; }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public override string ToString() => Path;
    }

    public abstract partial class OutputStream : Java.Lang.Object
    {
        public void Write(byte[] buffer) => Write(buffer, 0, buffer.Length);
        public abstract void Write(byte[] buffer, int offset, int count);
        public virtual void Flush() { }
        public virtual void Close() { }
    }

    public partial class BufferedOutputStream : OutputStream
    {
        readonly OutputStream _out;
        readonly MemoryStream _buffer = new MemoryStream();
        public BufferedOutputStream(OutputStream @out) { _out = @out; }
        /// <summary>
        /// Bytes collect in memory until Flush or Close, with no size limit, unlike Java's
        /// BufferedOutputStream, which writes through once its buffer (8192 bytes by default)
        /// fills.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count) => _buffer.Write(buffer, offset, count);
        public override void Flush()
        {
            if (_buffer.Length > 0) _out.Write(_buffer.ToArray());
            _buffer.SetLength(0);
            _out.Flush();
        }
        public override void Close()
        {
            Flush();
            _out.Close();
        }
    }

    sealed partial class StreamOutputStream : OutputStream
    {
        readonly Stream _stream;
        public StreamOutputStream(Stream stream) { _stream = stream; }
        public override void Write(byte[] buffer, int offset, int count) => _stream.Write(buffer, offset, count);
        public override void Flush() => _stream.Flush();
        public override void Close() => _stream.Close();
    }
}
