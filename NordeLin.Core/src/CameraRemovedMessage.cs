/*
 * Messenger message carrying the id of a removed camera, set at construction.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class CameraRemovedMessage : MvxMessage
    {
        public CameraRemovedMessage(object sender, string cameraId) : base(sender)
        {
            CameraId = cameraId;
        }

        public string CameraId { get; private set; }
    }
}
