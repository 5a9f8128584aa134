/*
 * Tracks how the user engages with the app and decides when to ask for an app rating or a store
 * review. Each activity method raises a counter, writes it to user preferences and then checks
 * both trigger rules, publishing a ShouldTriggerAppRatingOrSKStoreReviewMessage through the
 * MvvmCross messenger when either rule holds. The user's answers (rate later, dislike, rated,
 * closed, review shown) are saved the same way, so each state field mirrors a preference key and
 * Initialize reloads them all. An AppUpgradedMessage clears most of this state through
 * ResetTriggers, after which the backend enabled flag must be set again before any prompt can
 * fire.
 */
using System;
using QuasaDex.Data.Core.UserPreferences;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Misc.Core.Url;
using QuasaDex.Misc.Core.Version;
using QuasaDex.Resources.Core;
using NordeLin.Library.Core;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

namespace NordeLin.Core
{
    public class AppRatingService : IAppRatingService
    {
        /// <summary>
        /// Keys under which each state field below is persisted; stored values are found only under
        /// these exact strings.
        /// </summary>
        const string IsAppRatingEnabledKey = "isAppRatingEnabled";
        const string RateLaterKey = "rateLater";
        const string RateLaterDateKey = "rateLaterDate";
        const string DoNotLikeTheAppKey = "doNotLikeTheApp";
        const string AlreadyRatedKey = "alreadyRated";
        const string SuccessfullyComissionedCamerasCountKey = "successfullyComissionedCamerasCount";
        const string CreatedAndWatchedEventsCountKey = "createdAndWatchedEventsCount";
        const string FavouriteEventsCountKey = "favouriteEventsCount";
        const string SharedEventsCountKey = "sharedEventsCount";
        const string NotificationsWithLiveIsPressedAndVideoIsWatchedCountKey = "notificationsWithLiveIsPressedAndVideoIsWatchedCount";
        const string TimesWidgetsHaveBeenUsedCountKey = "timesWidgetsHaveBeenUsedCount";
        const string RateClosedCountKey = "RateClosedCount";
        const string SKStoreReviewShownKey = "SKStoreReviewShown";

        readonly IExceptionReportingService _exceptionReportingService;
        readonly IFeaturesProcessService _featuresProcessService;
        readonly IDateTimeService _dateTimeService;
        readonly INMUserPreferencesService _userPreferencesService;
        readonly INMVersionService _nmVersionService;
        readonly IBackendUrlProviderService _backendUrlProviderService;
        readonly INMUrlHelperService _nmURLHelperService;
        readonly INMDeviceInfoService _deviceInfoService;

        readonly IMvxMessenger _messenger;
        MvxSubscriptionToken _appUpgradedToken;

        int _sharedEventsCount;
        int _timesWidgetsHaveBeenUsedCount;
        int _successfullyComissionedCamerasCount;
        int _favouriteEventsCount;
        int _notificationsWithLiveIsPressedAndVideoIsWatchedCount;
        int _createdAndWatchedEventsCount;

        bool _isAppRatingEnabled;
        bool _rateLater;
        bool _doNotLikeTheApp;
        bool _alreadyRated;
        int _rateClosedCount;
        /// <summary>
        /// Only read while _rateLater is true; after a reset it keeps its old in-memory value
        /// because Initialize skips an empty stored string.
        /// </summary>
        DateTime _rateLaterDate;
        bool _storeReviewShown;

        public AppRatingService(IExceptionReportingService exceptionReportingService, IDateTimeService dateTimeService, INMUserPreferencesService userPreferencesService, INMVersionService nmVersionService,
                                IBackendUrlProviderService backendUrlProviderService, INMUrlHelperService nmURLHelperService, INMDeviceInfoService deviceInfoService,
                                IFeaturesProcessService featuresProcessService, IMvxMessenger messenger)
        {
            _exceptionReportingService = exceptionReportingService;

            _userPreferencesService = userPreferencesService;
            _dateTimeService = dateTimeService;
            _nmVersionService = nmVersionService;
            _backendUrlProviderService = backendUrlProviderService;
            _nmURLHelperService = nmURLHelperService;
            _deviceInfoService = deviceInfoService;
            _featuresProcessService = featuresProcessService;

            _messenger = messenger;

            // Loads all persisted state and subscribes to upgrade notifications, so the
            // ShouldTrigger methods reflect earlier sessions right away.
            Initialize();
        }

        public void CameraIsSuccessfullyCommissioned()
        {
            _successfullyComissionedCamerasCount++;
            // The count is persisted before the check so it survives a restart even if no prompt
            // follows; a second commissioned camera (count 2) is enough to satisfy
            // ShouldTriggerAppRating.
            _userPreferencesService.PutInt(SuccessfullyComissionedCamerasCountKey, _successfullyComissionedCamerasCount);
            PublishTriggerAppRatingOrSKStoreReviewMessageIfNecessary();
        }

        public void EventIsCreatedAndWatched()
        {
            _createdAndWatchedEventsCount++;
            // This counter feeds only ShouldTriggerSKStoreReview, where the 15th event (count
            // above 14) can make it true.
            _userPreferencesService.PutInt(CreatedAndWatchedEventsCountKey, _createdAndWatchedEventsCount);
            PublishTriggerAppRatingOrSKStoreReviewMessageIfNecessary();
        }

        public void EventIsFavourite()
        {
            _favouriteEventsCount++;
            _userPreferencesService.PutInt(FavouriteEventsCountKey, _favouriteEventsCount);
            PublishTriggerAppRatingOrSKStoreReviewMessageIfNecessary();
        }

        public void EventIsShared()
        {
            _sharedEventsCount++;
            _userPreferencesService.PutInt(SharedEventsCountKey, _sharedEventsCount);
            PublishTriggerAppRatingOrSKStoreReviewMessageIfNecessary();
        }

        public void EventsAreShared(int numberOfEvents)
        {
            // numberOfEvents is added as given; a value of zero leaves the count unchanged but
            // still runs the trigger check.
            _sharedEventsCount += numberOfEvents;
            _userPreferencesService.PutInt(SharedEventsCountKey, _sharedEventsCount);
            PublishTriggerAppRatingOrSKStoreReviewMessageIfNecessary();
        }

        public void NotificationWithLiveIsPressedAndVideoIsWatched()
        {
            _notificationsWithLiveIsPressedAndVideoIsWatchedCount++;
            _userPreferencesService.PutInt(NotificationsWithLiveIsPressedAndVideoIsWatchedCountKey, _notificationsWithLiveIsPressedAndVideoIsWatchedCount);
            PublishTriggerAppRatingOrSKStoreReviewMessageIfNecessary();
        }

        public void WidgetsAreUsed()
        {
            // The rule needs more than 15 uses, so the 16th call is the first that can trigger the
            // rating prompt through widgets alone.
            _timesWidgetsHaveBeenUsedCount++;
            _userPreferencesService.PutInt(TimesWidgetsHaveBeenUsedCountKey, _timesWidgetsHaveBeenUsedCount);
            PublishTriggerAppRatingOrSKStoreReviewMessageIfNecessary();
        }

        public void RateLater()
        {
            // The stored counters restart from zero, so a later prompt needs fresh activity after
            // the delay; the backend's enabled flag stays as it was fetched.
            var isAppRatingEnabled = _isAppRatingEnabled;
            // ResetTriggers ends by reloading fields from preferences, where it has just written
            // false for the enabled flag, so the saved value must be put back in both the field
            // and the store.
            ResetTriggers();
            _isAppRatingEnabled = isAppRatingEnabled;
            _userPreferencesService.PutBool(IsAppRatingEnabledKey, _isAppRatingEnabled);
            // Stored as a tick count string; Initialize parses it back with long.Parse, and
            // IsRateLaterDateMoreThan3Weeks measures the delay from it.
            _rateLaterDate = DateTime.UtcNow;
            _rateLater = true;
            _userPreferencesService.PutBool(RateLaterKey, true);
            _userPreferencesService.PutString(RateLaterDateKey, _rateLaterDate.Ticks.ToString());
        }

        public void DoNotLikeTheApp()
        {
            _doNotLikeTheApp = true;
            // Blocks both prompts until ResetTriggers clears this flag, which an app upgrade does.
            _userPreferencesService.PutBool(DoNotLikeTheAppKey, true);
        }

        public void RateApp()
        {
            _alreadyRated = true;
            // Unlike the dislike flag, ResetTriggers does not clear this, so a rated user is never
            // prompted by either rule again.
            _userPreferencesService.PutBool(AlreadyRatedKey, true);
        }

        public void CloseRate()
        {
            // After the second close the count reaches 2 and ShouldTriggerAppRating stays false;
            // the store review rule does not look at this count.
            _rateClosedCount++;
            _userPreferencesService.PutInt(RateClosedCountKey, _rateClosedCount);
        }

        public void DidTriggerSKStoreReview()
        {
            // Only ShouldTriggerSKStoreReview reads this flag, and ResetTriggers leaves it set.
            _storeReviewShown = true;
            _userPreferencesService.PutBool(SKStoreReviewShownKey, true);
        }

        public bool ShouldTriggerAppRating()
        {
            // All four gates must hold; for example, once CloseRate has been called twice, nothing
            // below is evaluated.
            if (_isAppRatingEnabled &&
                !_doNotLikeTheApp &&
                !_alreadyRated &&
                _rateClosedCount < 2)
            {
                // A pending rate-later request holds the prompt back until more than three weeks
                // have passed since RateLater ran.
                if (!_rateLater || IsRateLaterDateMoreThan3Weeks())
                {
                    // Any single activity is enough, and the created-and-watched counter is not
                    // part of this rule. Example: one shared event returns true, while 15 widget
                    // uses alone do not.
                    if (_sharedEventsCount > 0 ||
                        _timesWidgetsHaveBeenUsedCount > 15 ||
                        _successfullyComissionedCamerasCount > 1 ||
                        _favouriteEventsCount > 0 ||
                        _notificationsWithLiveIsPressedAndVideoIsWatchedCount > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool ShouldTriggerSKStoreReview()
        {
            // Ignores the rate-later and close state, so this can hold while
            // ShouldTriggerAppRating is false; once DidTriggerSKStoreReview has been called it
            // stays false.
            if (_isAppRatingEnabled &&
                !_doNotLikeTheApp &&
                !_alreadyRated &&
                _createdAndWatchedEventsCount > 14 &&
                !_storeReviewShown)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The stored values are cleared and the fields of this instance read back from them.
        /// AlreadyRated, RateClosedCount and SKStoreReviewShown are left untouched, so those
        /// answers survive an upgrade.
        /// </summary>
        public void ResetTriggers()
        {
            // Written before Initialize runs so the reload picks up these defaults; because the
            // enabled flag is included, no prompt can fire until CheckIfAppRatingEnabled or
            // RateLater sets it again.
            _userPreferencesService.PutBool(IsAppRatingEnabledKey, false);
            _userPreferencesService.PutBool(RateLaterKey, false);
            _userPreferencesService.PutString(RateLaterDateKey, "");
            _userPreferencesService.PutBool(DoNotLikeTheAppKey, false);
            _userPreferencesService.PutInt(SuccessfullyComissionedCamerasCountKey, 0);
            _userPreferencesService.PutInt(CreatedAndWatchedEventsCountKey, 0);
            _userPreferencesService.PutInt(FavouriteEventsCountKey, 0);
            _userPreferencesService.PutInt(SharedEventsCountKey, 0);
            _userPreferencesService.PutInt(NotificationsWithLiveIsPressedAndVideoIsWatchedCountKey, 0);
            _userPreferencesService.PutInt(TimesWidgetsHaveBeenUsedCountKey, 0);
            Initialize();
        }

        void Initialize()
        {
            // ResetTriggers calls Initialize again, and this check keeps a second subscription
            // from being made; the token is held in a field for the life of the service.
            if (_appUpgradedToken == null)
            {
                _appUpgradedToken = _messenger.Subscribe<AppUpgradedMessage>(OnAppUpgraded);
            }

            _isAppRatingEnabled = _userPreferencesService.GetBool(IsAppRatingEnabledKey, false);
            _rateLater = _userPreferencesService.GetBool(RateLaterKey, false);
            string rateLaterDateString = _userPreferencesService.GetString(RateLaterDateKey);
            // A null or empty string, as ResetTriggers writes, leaves _rateLaterDate at its
            // previous value rather than resetting it.
            if (!String.IsNullOrEmpty(rateLaterDateString))
            {
                _rateLaterDate = new DateTime(long.Parse(rateLaterDateString));
            }

            _doNotLikeTheApp = _userPreferencesService.GetBool(DoNotLikeTheAppKey, false);
            _alreadyRated = _userPreferencesService.GetBool(AlreadyRatedKey, false);
            _rateClosedCount = _userPreferencesService.GetInt(RateClosedCountKey, 0);
            _successfullyComissionedCamerasCount = _userPreferencesService.GetInt(SuccessfullyComissionedCamerasCountKey, 0);
            _createdAndWatchedEventsCount = _userPreferencesService.GetInt(CreatedAndWatchedEventsCountKey, 0);
            _favouriteEventsCount = _userPreferencesService.GetInt(FavouriteEventsCountKey, 0);
            _sharedEventsCount = _userPreferencesService.GetInt(SharedEventsCountKey, 0);
            _notificationsWithLiveIsPressedAndVideoIsWatchedCount = _userPreferencesService.GetInt(NotificationsWithLiveIsPressedAndVideoIsWatchedCountKey, 0);
            _timesWidgetsHaveBeenUsedCount = _userPreferencesService.GetInt(TimesWidgetsHaveBeenUsedCountKey, 0);
            _storeReviewShown = _userPreferencesService.GetBool(SKStoreReviewShownKey, false);
        }

        bool IsRateLaterDateMoreThan3Weeks()
        {
            // The comparison is strict: a difference of exactly 3 weeks still returns false.
            if (_dateTimeService.DifferenceBetweenDateAndCurrentDateInWeeks(_rateLaterDate) > 3)
            {
                return true;
            }
            return false;
        }

        Uri GetAppRatingUrl()
        {
            // Any platform other than iOS gets the Play Store page.
            if (_deviceInfoService.Platform == NMPlatform.iOS)
            {
                return new Uri("itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=APP_STORE_ID");
            }
            return new Uri("http://play.google.com/store/apps/details?id=PLAY_STORE_APP_ID");
        }

        public void ShowAppRating()
        {
            var URL = GetAppRatingUrl();
            // If the URL cannot be opened nothing happens; the rating itself is recorded
            // separately through RateApp.
            if (_nmURLHelperService.CanOpenUrl(URL.ToString()))
            {
                _nmURLHelperService.OpenUrl(URL.ToString());
            }
        }

		public void ProcessedWithFeedback()
		{
			// The support address and subject come from localized resources; the mail URL is
			// opened only when the URL helper reports it can be.
			var emailServiceURL = _backendUrlProviderService.GetSupportMailUrl(NMResources.GetString("support_process_contact_email_value"),
                                                                               NMResources.GetString("support_process_contact_email_subject"));


			if (_nmURLHelperService.CanOpenUrl(emailServiceURL.AbsoluteUri))
			{
				_nmURLHelperService.OpenUrl(emailServiceURL.AbsoluteUri);
			}
		}

        /// <summary>
        /// Declared async void, so callers cannot await the result or observe errors; a failure is
        /// reported and the field keeps its previous value because the assignment never runs.
        /// </summary>
        public async void CheckIfAppRatingEnabled()
        {
            try
            {
                _isAppRatingEnabled = await _featuresProcessService.IsAppRatingEnabled();
                _userPreferencesService.PutBool(IsAppRatingEnabledKey, _isAppRatingEnabled);
            }
            catch (Exception e)
            {
                _exceptionReportingService.ReportException(e, false);
            }
        }

        void OnAppUpgraded(AppUpgradedMessage msg)
        {
            // An upgrade clears the activity counters and the dislike answer and sets the enabled
            // flag to false, so prompts wait for fresh activity and a new enabled value.
            ResetTriggers();
        }

        void PublishTriggerAppRatingOrSKStoreReviewMessageIfNecessary()
        {
            // The rating rule is checked first and the store review rule only when it is false;
            // the message carries only this service as sender, not which rule matched.
            if (ShouldTriggerAppRating() || ShouldTriggerSKStoreReview())
            {
                _messenger.Publish(new ShouldTriggerAppRatingOrSKStoreReviewMessage(this));
            }
        }
    }
}
