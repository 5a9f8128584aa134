namespace NordeLin.Core
{
    /// <summary>
    /// The first step of adding a Gen2 camera: the QR code tutorial.
    /// </summary>
    public class CommissioninigGen2QrCodeTutorialViewModel : RALRAREXViewModel
    {
    }
}
