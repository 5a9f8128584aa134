/*
 * Published through the MvvmCross messenger with one flag, IsActivated, set at construction but
 * publicly settable afterward.
 */
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class AlexaIntegrationNotificationMessage : MvxMessage
    {
        public AlexaIntegrationNotificationMessage(object sender, bool isActivated) : base(sender)
        {
            IsActivated = isActivated;
        }

        public bool IsActivated { get; set; }
    }
}
