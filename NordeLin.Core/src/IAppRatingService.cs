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
        void WidgetsAreUsed();
        void RateLater();
        void CloseRate();
        void DidTriggerSKStoreReview();
        bool ShouldTriggerAppRating();
        bool ShouldTriggerSKStoreReview();
        void ShowAppRating();
        void ProcessedWithFeedback();
        void CheckIfAppRatingEnabled();
    }
}
