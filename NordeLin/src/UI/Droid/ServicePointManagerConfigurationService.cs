using NordeLin.Shared;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Lets the app hold several HTTP connections to one server at a time (backend calls, widget
    /// loads, one picture download per camera), above the platform's default of two.
    /// </summary>
    public class ServicePointManagerConfigurationService : AbstractServicePointManagerConfigurationService
    {
        public ServicePointManagerConfigurationService()
        {
            DefaultConnectionLimit = 10;
        }
    }
}
