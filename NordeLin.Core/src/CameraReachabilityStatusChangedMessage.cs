/*
 * Messenger message carrying a camera object and whether it is now reachable; both values are set
 * at construction and read-only to receivers.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class CameraReachabilityStatusChangedMessage : MvxMessage
    {
        public CameraReachabilityStatusChangedMessage(object sender, Camera camera, bool isReachable) : base(sender)
        {
            Camera = camera;
            IsReachable = isReachable;
        }

        public Camera Camera { get; private set; }

        public bool IsReachable { get; private set; }
    }
}
