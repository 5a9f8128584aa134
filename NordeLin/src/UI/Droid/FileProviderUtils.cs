/*
 * Builds a content URI for a file through the AndroidX FileProvider, using an authority made from
 * the app's package name.
 */
using Android.Content;
using Android.OS;
using AndroidX.Core.Content;
using Android.Net;
using Java.IO;

namespace NordeLin.UI.Droid
{
    public static class FileProviderUtils
    {
        /// <summary>
        /// The package name fills {0}, so package com.example.app gives authority
        /// com.example.app.provider.
        /// </summary>
        private const string File_Provider_App_Authority = "{0}.provider";

        public static Uri GetUriForFile(Context context, File file)
        {
            return FileProvider.GetUriForFile(
                context,
                string.Format(File_Provider_App_Authority, context.PackageName),
                file);
        }
    }
}
