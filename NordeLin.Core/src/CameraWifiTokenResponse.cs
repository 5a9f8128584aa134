/*
 * Immutable pair of the current Wi-Fi SSID and the camera Wi-Fi token, set only through the
 * constructor.
 */
namespace NordeLin.Core
{
    public class CameraWifiTokenResponse
    {
        public CameraWifiTokenResponse (string ssid, string wifiToken)
        {
            CurrentSSID = ssid;
            CameraWifiToken = wifiToken;
        }

        public string CurrentSSID { get; private set; }

        public string CameraWifiToken { get; private set; }
    }
}
