/*
 * Messenger message naming, by id, the camera whose panning information changed; the id cannot be
 * changed after construction.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class CameraPanningInfoUpdatedMessage : MvxMessage
    {
        public CameraPanningInfoUpdatedMessage(object sender, string cameraId) : base(sender)
        {
            CameraId = cameraId;
        }

        public string CameraId { get; private set; }
    }
}
