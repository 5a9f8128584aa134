namespace NordeLin.Core
{
    /// <summary>
    /// The detail screen of one camera.
    /// </summary>
    public class CameraDetailViewModel : RALRAREXViewModel
    {
    }
}
