namespace NordeLin.Library.Core
{
    /// <summary>
    /// Files shared with the app's extensions.
    /// </summary>
    public interface IAppGroupFileStoreService
    {
        void WriteFile(string fileName, string jsonString);
    }
}
