namespace NordeLin.Core
{
    /// <summary>
    /// A step reached while a new camera joins the user's network.
    /// </summary>
    public class CameraIntegrationStatus
    {
        public enum CameraIntegrationState
        {
            QRCodeDecoded
        }

        public CameraIntegrationStatus(CameraIntegrationState state)
        {
            State = state;
        }

        public CameraIntegrationState State { get; }
    }
}
