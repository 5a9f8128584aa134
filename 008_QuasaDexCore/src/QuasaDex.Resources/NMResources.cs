namespace QuasaDex.Resources.Core
{
    /// <summary>
    /// The app's localized strings, by key.
    /// </summary>
    public static class NMResources
    {
        public static string GetString(string key)
        {
            return key;
        }
    }
}
