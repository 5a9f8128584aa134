namespace NordeLin.Core
{
    /// <summary>
    /// The group of errors a Wi-Fi error screen explains.
    /// </summary>
    public enum CommissioningErrorGroup
    {
        FirstGenQRScanning
    }
}
