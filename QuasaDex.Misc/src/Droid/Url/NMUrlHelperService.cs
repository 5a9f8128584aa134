/*
 * Checks whether a URL can be handled and opens it through the MvvmCross web browser task injected
 * at construction.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using MvvmCross.Plugins.WebBrowser;
using QuasaDex.Misc.Core.Url;
using System;
using System.Collections.Generic;

namespace QuasaDex.Misc.Droid.Url
{
    public class NMUrlHelperService : INMUrlHelperService
    {
        private IMvxWebBrowserTask _webBrowserTask;

        public NMUrlHelperService(IMvxWebBrowserTask webBrowserTask)
        {
            _webBrowserTask = webBrowserTask;
        }

        public bool CanOpenUrl(string url)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            var pm = Application.Context.PackageManager;

            IList<ResolveInfo> resolvedActivities = pm.QueryIntentActivities(intent, 0);

            // True when at least one activity can handle a view intent for the URL; no flags are
            // passed to the query.
            return resolvedActivities.Count > 0;
        }

        public void OpenUrl(string url)
        {
            _webBrowserTask.ShowWebPage(url);
        }
    }
}
