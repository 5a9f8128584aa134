namespace NordeLin.Core
{
    /// <summary>
    /// The first step of adding an indoor or outdoor camera: getting the camera ready.
    /// </summary>
    public class CommissioningAnimationCameraReadyViewModel : RALRAREXViewModel
    {
        public Camera.HWVersion HwVersion { get; private set; }

        public void Init(Camera.HWVersion hwVersion)
        {
            HwVersion = hwVersion;
        }
    }
}
