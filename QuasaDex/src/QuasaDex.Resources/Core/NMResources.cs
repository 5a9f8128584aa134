using Android.App;

namespace QuasaDex.Resources.Core
{
    /// <summary>
    /// The app's localized strings, by key, from its string resources. A key the app has no
    /// string for is returned as it is.
    /// </summary>
    public static class NMResources
    {
        public static string GetString(string key)
        {
            var context = Application.Context;
            var id = context.Resources.GetIdentifier(key, "string", context.PackageName);
            return id == 0 ? key : context.Resources.GetString(id);
        }
    }
}
