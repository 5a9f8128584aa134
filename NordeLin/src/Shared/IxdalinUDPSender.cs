using System;
using System.Net.Sockets;
using System.Text;
using MvvmCross.Platform;
using NordeLin.Core;

namespace NordeLin.Shared
{
	/// <summary>
	/// Sends the discovery broadcast to the address and port of the settings. The message names
	/// the port cameras reply to.
	/// </summary>
	public class IxdalinUDPSender : IDisposable
	{
		private readonly UdpClient _udpClient = new UdpClient { EnableBroadcast = true };
		private readonly IConfigurationService _configurationService = Mvx.Resolve<IConfigurationService>();
		private readonly byte[] _message;

		public IxdalinUDPSender(int replyPort)
		{
			_message = Encoding.UTF8.GetBytes(string.Format("<oem:discover xmlns:oem=\"OEMExt50:device-1-0\"><oem:replyPort>{0}</oem:replyPort></oem:discover>", replyPort));
		}

		public void Send()
		{
			_udpClient.Send(_message, _message.Length, _configurationService.DiscoveryAddress, _configurationService.DiscoveryPort);
		}

		public void Dispose()
		{
			_udpClient.Dispose();
		}
	}
}
