using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace NordeLin.Shared
{
	/// <summary>
	/// The socket camera replies to the discovery broadcast arrive on. Each StartListening takes
	/// one reply and hands its text to CameraDetected.
	/// </summary>
	public class IxdalinUDPReceiver : IDisposable
	{
		private readonly UdpClient _udpClient;

		public IxdalinUDPReceiver()
		{
			_udpClient = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
		}

		public event EventHandler<string> CameraDetected;

		public int ReaderPort => ((IPEndPoint)_udpClient.Client.LocalEndPoint).Port;

		public void StartListening()
		{
			_udpClient.ReceiveAsync().ContinueWith(received =>
			{
				if (received.Status == TaskStatus.RanToCompletion)
				{
					CameraDetected?.Invoke(this, Encoding.UTF8.GetString(received.Result.Buffer));
				}
			});
		}

		public void Dispose()
		{
			_udpClient.Dispose();
		}
	}
}
