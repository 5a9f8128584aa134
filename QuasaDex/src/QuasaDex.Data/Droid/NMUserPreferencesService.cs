/*
 * Stores user preferences in one private SharedPreferences file and registers the service as a
 * lazily built singleton.
 */
using Android.App;
using Android.Content;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;
using QuasaDex.Data.Core.UserPreferences;

namespace QuasaDex.Data.Droid
{
    /// <summary>
    /// User preferences in the app's private shared preferences.
    /// </summary>
    public class NMUserPreferencesService : INMUserPreferencesService
    {
        private const string PreferencesName = "QuasaDexUserPreferences";

        /// <summary>
        /// Fetched anew on each use from the application context; no context handle is kept.
        /// </summary>
        private ISharedPreferences Preferences => Application.Context.GetSharedPreferences(PreferencesName, FileCreationMode.Private);

        /// <summary>
        /// Apply writes to disk asynchronously, but a later Get in this process already sees the
        /// value.
        /// </summary>
        public void PutInt(string key, int value) => Preferences.Edit().PutInt(key, value).Apply();

        public void PutBool(string key, bool value) => Preferences.Edit().PutBoolean(key, value).Apply();

        public void PutString(string key, string value) => Preferences.Edit().PutString(key, value).Apply();

        /// <summary>
        /// A key stored with another type makes Android throw rather than return the default.
        /// </summary>
        public int GetInt(string key, int defaultValue) => Preferences.GetInt(key, defaultValue);

        public bool GetBool(string key, bool defaultValue) => Preferences.GetBoolean(key, defaultValue);

        /// <summary>
        /// A missing key gives null.
        /// </summary>
        public string GetString(string key) => Preferences.GetString(key, null);
    }

    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.LazyConstructAndRegisterSingleton<INMUserPreferencesService, NMUserPreferencesService>();
        }
    }
}
