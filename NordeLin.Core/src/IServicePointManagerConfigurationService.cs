namespace NordeLin.Core
{
    /// <summary>
    /// The HTTP connection settings of the app.
    /// </summary>
    public interface IServicePointManagerConfigurationService
    {
        int DefaultConnectionLimit { get; set; }

        void ApplyConfiguration();
    }
}
