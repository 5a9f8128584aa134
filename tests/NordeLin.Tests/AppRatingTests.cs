/*
 * Exercises the app rating service on a launched TestApp. The backend flag, stored as
 * isAppRatingEnabled, gates the prompt, and counted user events decide when it is triggered. The
 * user's answers (later, close, feedback) are kept in preferences that survive a restart through
 * Boot. Most tests first run CheckIfAppRatingEnabled on the main thread through EnabledRating,
 * because before that the service raises no trigger. Triggers are also published as
 * ShouldTriggerAppRatingOrSKStoreReviewMessage, which two tests count through the messenger.
 */
using System;
using System.Linq;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using NordeLin.Core;
using QuasaDex.Data.Core.UserPreferences;
using Xunit;

namespace NordeLin.Tests
{
    public class AppRatingTests
    {
        /// <summary>The service as the app registers it, after it asked the backend's APP_RATING feature.</summary>
        private static IAppRatingService EnabledRating(TestApp app)
        {
            var rating = Mvx.Resolve<IAppRatingService>();
            // The check runs on the main thread and stores the flag that the later calls read.
            app.Device.RunOnMain(rating.CheckIfAppRatingEnabled);
            return rating;
        }

        [Fact]
        public void TheBackendFlagEnablesThePromptWhichOpensTheStore()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var rating = Mvx.Resolve<IAppRatingService>();
                var triggers = 0;
                // Counts each trigger message; the count is asserted right after each call, so
                // delivery has to happen during that call.
                var token = Mvx.Resolve<IMvxMessenger>().Subscribe<ShouldTriggerAppRatingOrSKStoreReviewMessage>(_ => triggers++);

                // Before the backend check, a share raises no trigger.
                rating.EventIsShared();
                Assert.Equal(0, triggers);

                app.Device.RunOnMain(rating.CheckIfAppRatingEnabled);
                Assert.True(Mvx.Resolve<INMUserPreferencesService>().GetBool("isAppRatingEnabled", false));
                rating.EventIsShared();
                Assert.Equal(1, triggers);

                rating.ShowAppRating();
                rating.ProcessedWithFeedback();
                app.Device.RunUntilIdle();
                // Showing the prompt and answering with feedback start two external intents, the
                // store page and then a feedback mail, checked in that order once the main loop
                // has drained.
                Assert.Equal(new[] { "http://play.google.com/store/apps/details?id=PLAY_STORE_APP_ID", "mailto:support@ixdalincam.example?subject=Ixdalin%20Cam%20feedback" },
                    app.Device.StartedExternalIntents.Select(i => i.Data.ToString()));
                Assert.Empty(app.Device.Exceptions);
            }
        }

        [Theory]
        [InlineData(20, false)]
        [InlineData(22, true)]
        public void RateLaterHoldsForThreeWeeksAcrossRestarts(int daysAgo, bool asksAgain)
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var asked = EnabledRating(app);
                asked.EventIsShared();
                asked.RateLater();
                // Backdates the stored later answer by daysAgo days, in ticks: 20 days is still
                // inside the three-week hold, and 22 days is past it.
                Mvx.Resolve<INMUserPreferencesService>().PutString("rateLaterDate", DateTime.UtcNow.AddDays(-daysAgo).Ticks.ToString());

                // Boot and Launch start the app again over the same stored preferences, as a
                // restart would.
                app.Boot().Launch();
                // The "later" answer keeps the backend's flag for the next start.
                Assert.True(Mvx.Resolve<INMUserPreferencesService>().GetBool("isAppRatingEnabled", false));
                var rating = EnabledRating(app);
                // The counters restarted, so only fresh activity asks again.
                Assert.False(rating.ShouldTriggerAppRating());
                // One share after the restart is enough to ask again only once the hold has run
                // out.
                rating.EventIsShared();

                Assert.Equal(asksAgain, rating.ShouldTriggerAppRating());
            }
        }

        [Theory]
        [InlineData(1, true)]
        [InlineData(2, false)]
        public void TwoClosesEndThePrompt(int closes, bool asks)
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var rating = EnabledRating(app);
                // One close still lets a favourite event trigger the prompt; a second close stops
                // it.
                for (var i = 0; i < closes; i++)
                    rating.CloseRate();

                rating.EventIsFavourite();

                Assert.Equal(asks, rating.ShouldTriggerAppRating());
            }
        }

        [Theory]
        [InlineData(15, 1, false)]
        [InlineData(16, 1, true)]
        [InlineData(15, 2, true)]
        public void WidgetUsesOrCommissionedCamerasTriggerThePrompt(int widgetUses, int cameras, bool asks)
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var rating = EnabledRating(app);
                // The cases set the thresholds: 15 widget uses with one camera don't trigger, a
                // sixteenth use does, and a second commissioned camera does with 15 uses.
                for (var i = 0; i < widgetUses; i++)
                    rating.WidgetsAreUsed();
                for (var i = 0; i < cameras; i++)
                    rating.CameraIsSuccessfullyCommissioned();

                Assert.Equal(asks, rating.ShouldTriggerAppRating());
            }
        }

        [Fact]
        public void TheStoreReviewComesAfterFifteenWatchedEventsOnce()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var rating = EnabledRating(app);
                var triggers = 0;
                var token = Mvx.Resolve<IMvxMessenger>().Subscribe<ShouldTriggerAppRatingOrSKStoreReviewMessage>(_ => triggers++);
                // Fourteen watched events stay below the store review threshold; the fifteenth
                // reaches it and triggers the store review instead of the in-app prompt, with one
                // message.
                for (var i = 0; i < 14; i++)
                    rating.EventIsCreatedAndWatched();
                Assert.False(rating.ShouldTriggerSKStoreReview());
                Assert.Equal(0, triggers);

                rating.EventIsCreatedAndWatched();
                Assert.True(rating.ShouldTriggerSKStoreReview());
                Assert.False(rating.ShouldTriggerAppRating());
                Assert.Equal(1, triggers);

                // Recording that the review was shown keeps it from being asked for again.
                rating.DidTriggerSKStoreReview();
                Assert.False(rating.ShouldTriggerSKStoreReview());
            }
        }

        [Fact]
        public void AnUpgradeRestartsTheCounters()
        {
            using (var app = new TestApp())
            {
                app.Device.Launch();
                var rating = EnabledRating(app);
                rating.EventIsShared();
                Assert.True(rating.ShouldTriggerAppRating());

                // The upgrade message is published before the restart, so the next boot starts
                // from reset counters and the earlier share no longer counts.
                Mvx.Resolve<IMvxMessenger>().Publish(new AppUpgradedMessage(this));
                app.Boot().Launch();

                Assert.False(EnabledRating(app).ShouldTriggerAppRating());
            }
        }
    }
}
