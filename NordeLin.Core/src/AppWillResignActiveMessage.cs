using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    /// <summary>
    /// This message is used to notify all modules that could be affected by app entering in background.
    /// </summary>
    public class AppWillResignActiveMessage : MvxMessage
    {
        /// <summary>
        /// Carries no payload, so receivers react to the event alone.
        /// </summary>
        public AppWillResignActiveMessage(object sender) : base(sender)
        {
        }
    }
}
