/*
 * Wraps a TcpClient as a write-only output. Connect opens the socket and can layer a TLS stream on
 * it, authenticated against the host name. Write and Flush go to that stream and are silently
 * skipped until Connect has set it. Close releases both the stream and the client and resets them
 * to null, so the instance can connect again. Dispose calls Close once and ignores any error it
 * raises.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Threading.Tasks;
using NordeLin.Core;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace NordeLin.Shared
{
	public class TcpClientBasedTcpSocketOutputService : ITcpSocketOutputService, IDisposable
	{
		private TcpClient _tcpClient;
		private Stream _tcpClientStream;
		private bool disposedValue = false; // To detect redundant calls

		public bool IsConnected
		{
			get
			{
				return _tcpClient != null && _tcpClient.Connected;
			}
		}

		public async Task Connect(string host, int port, bool useSsl = false, RemoteCertificateValidationCallback remoteCertificateValidationCallback = null)
		{
			_tcpClient = new TcpClient();
			await _tcpClient.ConnectAsync(host, port);

			if (useSsl)
			{
				// Passing true keeps the inner network stream open when the SslStream closes; the
				// TcpClient.Close call in Close releases it.
				var sslStream = new SslStream(_tcpClient.GetStream(), true, remoteCertificateValidationCallback);
				// The host is the name the server certificate is validated against; a null
				// callback leaves the default certificate validation in place.
				await sslStream.AuthenticateAsClientAsync(host);
				_tcpClientStream = sslStream;
			}
			else {
				_tcpClientStream = _tcpClient.GetStream();
			}
		}

		public void Write(byte[] data)
		{
			if (_tcpClientStream != null)
			{
				_tcpClientStream.Write(data, 0, data.Length);
			}
		}

		public void Flush()
		{
			if (_tcpClientStream != null)
			{
				_tcpClientStream.Flush();
			}
		}

		public void Close()
		{
			if (_tcpClientStream != null)
			{
				_tcpClientStream.Close();
				_tcpClientStream = null;
			}

			if (_tcpClient != null)
			{
				_tcpClient.Close();
				_tcpClient = null;
			}
		}

		#region IDisposable Support

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					try {
						Close();
					}
					catch (Exception) {
					}
				}

				// After the first Dispose, later calls do nothing, although Close can still be
				// called directly.
				disposedValue = true;
			}
		}
		 
		public void Dispose()
		{
		    Dispose(true);
		}
		#endregion
	}
}
