/*
 * Sends bytes over an outgoing TCP connection, either plain or TLS, where the TLS socket comes
 * from the injected factory. Connect opens the socket on a thread-pool task and wraps its output
 * stream in a buffer. Write and Flush go through that buffer. Close shuts the stream and the
 * socket and clears both fields, so the service can be connected again afterwards. Dispose runs
 * Close once and swallows any error it raises.
 */
using Android.Util;
using NordeLin.Core;
using Java.IO;
using Java.Net;
using SslSocket = Javax.Net.Ssl.SSLSocket;
using Javax.Net.Ssl;
using System;
using System.Net.Security;
using System.Threading.Tasks;
using Java.Lang;

namespace NordeLin.UI.Droid
{
    public class SSLSocketBasedTcpSocketOutputService : ITcpSocketOutputService, IDisposable
    {
        #region fields

        private readonly ISslSocketFactory _sslSocketFactory;
        /// <summary>
        /// Set by Connect and cleared by Close; IsConnected reads it, so null means the service was
        /// never connected or has been closed.
        /// </summary>
        private Socket _socket;
        /// <summary>
        /// Buffered wrapper over the socket stream, so bytes from Write may stay in memory until
        /// Flush or Close sends them.
        /// </summary>
        private OutputStream _outputStream;

        #endregion

        #region construction

        public SSLSocketBasedTcpSocketOutputService(ISslSocketFactory sslSocketFactory)
        {
            _sslSocketFactory = sslSocketFactory;
        }

        #endregion

        #region ITcpSocketOutputService implemenation


        public bool IsConnected
        {
            get { return _socket != null && _socket.IsConnected; }
        }

        /// <summary>
        /// Callers must await the returned task before writing. Until the task finishes,
        /// _outputStream is still null and Write drops its data. Errors from opening the socket
        /// surface through the task, not from this call.
        /// </summary>
        public Task Connect(string host, int port, bool useSsl = false, RemoteCertificateValidationCallback remoteCertificateValidationCallback = null)
        {
            return Task.Run(() =>
            {
                if (useSsl)
                {

                        // The factory builds the socket from host and port; the else branch below
                        // opens an unencrypted socket instead.
                        _socket = _sslSocketFactory.CreateSocket(host, port);

                    _outputStream = new BufferedOutputStream(_socket.OutputStream);
                }
                else
                {
                    _socket = new Socket(host, port);
                    _outputStream = new BufferedOutputStream(_socket.OutputStream);
                }
            });
        }

        public void Write(byte[] data)
        {
            // Without a connection the bytes are silently discarded. Otherwise they only reach the
            // buffer, not necessarily the wire.
            if (_outputStream != null)
                _outputStream.Write(data);
        }

        public void Flush()
        {
            if (_outputStream != null)
                _outputStream.Flush();
        }

      

        /// <summary>
        /// The buffered stream is closed first so any pending bytes are pushed out before the
        /// socket closes. Nulling both fields makes later Write, Flush or Close calls no-ops.
        /// </summary>
        public void Close()
        {
            if (_outputStream != null)
            {
                _outputStream.Close();
                _outputStream = null;
            }

            if (_socket != null)
            {
                _socket.Close();
                _socket = null;
            }
        }

        #endregion

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Runs Close only on the first call and only when disposing is true. Any exception from
        /// Close is caught so that Dispose does not throw. disposedValue is set even when disposing
        /// is false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    try
                    {
                        Close();
                    }
                    catch (System.Exception)
                    {

                        //intentionally left unhandled
                    }
                }

                disposedValue = true;
            }
        }

        // Dieser Code wird hinzugefügt, um das Dispose-Muster richtig zu implementieren.
        public void Dispose()
        {
            // Ändern Sie diesen Code nicht. Fügen Sie Bereinigungscode in Dispose(bool disposing) weiter oben ein.
            Dispose(true);
        }
        #endregion
    }
}
