/*
 * Indoor variant of the camera-detail controls item, adding nothing to its base.
 */
namespace NordeLin.Core
{
    public class CameraDetailIndoorControlsViewItem : BaseCameraDetailControlsViewItem
    {
        // Constructors
        public CameraDetailIndoorControlsViewItem() : base()
        {
        }
    }
}
