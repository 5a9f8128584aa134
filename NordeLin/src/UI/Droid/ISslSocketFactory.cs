/*
 * Creates a Java.Net socket for a given host and port.
 */
using Java.Net;

namespace NordeLin.UI.Droid
{
	public interface ISslSocketFactory
	{
		Socket CreateSocket(string host, int port);
	}
}
