/*
 * MvvmCross messenger message with no payload; only its sender and type matter.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class AppUpgradedMessage : MvxMessage
    {
        public AppUpgradedMessage(object sender) : base(sender)
        {
        }
    }
}
