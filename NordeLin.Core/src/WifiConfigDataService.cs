namespace NordeLin.Core
{
    /// <summary>
    /// Keeps what is gathered while a camera is connected to Wi-Fi.
    /// </summary>
    public class WifiConfigDataService : IWifiConfigDataService
    {
    }
}
