/*
 * Builds the intents a widget opens the app with. The plain open goes through the splash screen;
 * the other three wrap an MvvmCross view model request whose parameters travel in a bundle and are
 * turned into the intent of that view model's activity.
 */
using Android.App;
using Android.Content;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using NordeLin.Core;
using System;
using System.Collections.Generic;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// The intents a widget opens the app with; each starts its screen as a new task.
    /// </summary>
    public static class AppWidgetUtils
    {
        /// <summary>
        /// BaseWidgetUpdateService shows the authorization message only for a HandleException start
        /// that carries this code.
        /// </summary>
        public const int AuthExceptionCode = 401;

        public static Intent PrepareOpenAppIntent()
        {
            // The main action and launcher category start the app the same way its launcher icon
            // does.
            return new Intent(Application.Context, typeof(SplashScreen))
                .SetAction(Intent.ActionMain)
                .AddCategory(Intent.CategoryLauncher)
                .AddFlags(ActivityFlags.NewTask);
        }

        public static Intent PrepareOpenCameraDetailIntent(string cameraId)
        {
            return PrepareViewModelIntent(typeof(CameraDetailViewModel), new Dictionary<string, string> { ["cameraId"] = cameraId });
        }

        public static Intent PrepareOpenEventDetailIntent(string cameraId, string eventId)
        {
            return PrepareViewModelIntent(typeof(EventDetailViewModel), new Dictionary<string, string> { ["cameraId"] = cameraId, ["eventId"] = eventId });
        }

        public static Intent PrepareOpenEventListIntent()
        {
            return PrepareViewModelIntent(typeof(AllEventsListViewModel), new Dictionary<string, string>());
        }

        private static Intent PrepareViewModelIntent(Type viewModelType, IDictionary<string, string> parameters)
        {
            var request = new MvxViewModelRequest(viewModelType, new MvxBundle(parameters));
            // The views container finds the activity registered for the view model type and packs
            // the request into its intent; a start from outside an activity needs the NewTask
            // flag.
            return Mvx.Resolve<MvxAndroidViewsContainer>().GetIntentFor(request).AddFlags(ActivityFlags.NewTask);
        }
    }
}
