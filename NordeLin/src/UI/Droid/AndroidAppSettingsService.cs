/*
 * Opens the Android system details screen for this app by sending a settings intent that names the
 * app's own package. If there is no application context, it does nothing.
 */
using System;
using Android.App;
using Android.Content;
using Android.Provider;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    public class AndroidAppSettingsService : IAppSettingsService
    {
        public AndroidAppSettingsService()
        {
        }

        public void OpenAppSettings()
        {
            var context = Application.Context;
            if (context == null)
            {
                return;
            }

            var intent = new Intent(Settings.ActionApplicationDetailsSettings);
            intent.SetData(Android.Net.Uri.FromParts("package", context.PackageName, null));
            // The application context is not an activity, so starting an activity from it needs
            // the NewTask flag.
            intent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }
    }
}
