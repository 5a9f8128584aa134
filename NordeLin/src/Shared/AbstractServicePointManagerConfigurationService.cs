/*
 * Holds a connection limit and, when ApplyConfiguration runs, copies it to the process-wide
 * System.Net.ServicePointManager.DefaultConnectionLimit; subclasses may override that step.
 */
using NordeLin.Core;

namespace NordeLin.Shared
{
    public abstract class AbstractServicePointManagerConfigurationService : IServicePointManagerConfigurationService
    {
        #region IServicePointManagerConfigurationService

        public int DefaultConnectionLimit { get; set; }

        public virtual void ApplyConfiguration()
        {
            System.Net.ServicePointManager.DefaultConnectionLimit = DefaultConnectionLimit;
        }

        #endregion
    }
}
