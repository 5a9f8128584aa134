/*
 * Declares a disposable TCP output that connects asynchronously, optionally over SSL with a
 * certificate callback, then writes, flushes and closes.
 */
using System;
using System.Net.Security;
using System.Threading.Tasks;

namespace NordeLin.Core
{
	public interface ITcpSocketOutputService : IDisposable
	{
		bool IsConnected { get; }

		Task Connect(string host, int port, bool useSsl = false, RemoteCertificateValidationCallback remoteCertificateValidationCallback = null);

		void Write(byte[] data);

		void Flush();

		void Close();
	}
}
