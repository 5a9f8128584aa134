using System;

namespace NordeLin.Core
{
    /// <summary>
    /// Builds the text of the QR code that hands a camera its Wi-Fi settings.
    /// </summary>
    public interface IQRCodeDataService
    {
        string GetQRCodeConfigString(string ssidName, string password, string token, string scanId, string responseChallenge, DateTime dateTime);
    }
}
