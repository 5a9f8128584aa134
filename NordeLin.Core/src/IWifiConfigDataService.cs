namespace NordeLin.Core
{
    /// <summary>
    /// What is gathered while a camera is connected to Wi-Fi.
    /// </summary>
    public interface IWifiConfigDataService
    {
    }
}
