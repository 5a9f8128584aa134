namespace NordeLin.Core
{
    /// <summary>
    /// The screen shown while the phone has no network connection.
    /// </summary>
    public class MissingNetworkConnectionViewModel : RALRAREXViewModel
    {
    }
}
