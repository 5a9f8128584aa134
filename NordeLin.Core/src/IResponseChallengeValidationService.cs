namespace NordeLin.Core
{
    /// <summary>
    /// Checks a camera's answer to the challenge of its setup QR code.
    /// </summary>
    public interface IResponseChallengeValidationService
    {
        bool ValidateResponseChallenge(string qrRnd, string qrResp, string wifiConfigToken, string mac);
    }
}
