using MvvmCross.Plugins.Messenger;
namespace NordeLin.Core
{
    public class ShouldTriggerAppRatingOrSKStoreReviewMessage : MvxMessage
    {
        /// <summary>
        /// No payload. Receivers decide how to prompt for a rating.
        /// </summary>
        public ShouldTriggerAppRatingOrSKStoreReviewMessage(object sender) : base(sender)
        {
        }
    }
}
