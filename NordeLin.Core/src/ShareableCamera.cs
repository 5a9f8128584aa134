/*
 * Pairs a Camera model with a shared flag; both stay settable after construction.
 */
namespace NordeLin.Core
{
    public class ShareableCamera
    {
        public ShareableCamera(Camera modelCamera, bool isShared)
        {
            ModelCamera = modelCamera;
            IsShared = isShared;
        }

        public Camera ModelCamera { get; set; }
        public bool IsShared { get; set; }
    }
}
