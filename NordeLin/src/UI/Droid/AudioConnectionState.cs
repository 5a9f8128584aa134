/*
 * Lists audio connection stages, from no connection through establishing to started.
 */
namespace NordeLin.UI.Droid
{
	public enum AudioConnectionState
	{
		NO_CONNECTION,
		ESTABLISHING,
		ESTABLISHED,
		STARTING,
		STARTED
	}
}
