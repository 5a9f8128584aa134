namespace NordeLin.Core
{
    /// <summary>
    /// The list of the user's cameras.
    /// </summary>
    public class CameraListViewModel : RALRAREXViewModel
    {
    }
}
