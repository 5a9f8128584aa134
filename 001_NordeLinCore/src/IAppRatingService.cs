namespace NordeLin.Core
{
    /// <summary>
    /// Counts what the user does and keeps the answers to rating prompts, to tell when to ask for
    /// a store rating.
    /// </summary>
    public interface IAppRatingService
    {
        void CameraIsSuccessfullyCommissioned();
        void EventIsCreatedAndWatched();
        void EventIsFavourite();
        void EventIsShared();
        void EventsAreShared(int numberOfEvents);
        void NotificationWithLiveIsPressedAndVideoIsWatched();
        void WidgetsAreUsed();
        void RateLater();
        void DoNotLikeTheApp();
        void RateApp();
        void CloseRate();
        void DidTriggerSKStoreReview();
        bool ShouldTriggerAppRating();
        bool ShouldTriggerSKStoreReview();
        void ResetTriggers();
        void ShowAppRating();
        void ProcessedWithFeedback();
        void CheckIfAppRatingEnabled();
    }
}
