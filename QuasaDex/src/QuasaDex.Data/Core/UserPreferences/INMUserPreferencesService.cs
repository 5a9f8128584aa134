namespace QuasaDex.Data.Core.UserPreferences
{
    /// <summary>
    /// Small values kept on the device between runs of the app.
    /// </summary>
    public interface INMUserPreferencesService
    {
        void PutInt(string key, int value);
        void PutBool(string key, bool value);
        void PutString(string key, string value);
        int GetInt(string key, int defaultValue);
        bool GetBool(string key, bool defaultValue);
        string GetString(string key);
    }
}
