using System;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Checks and requests the platform permissions the app needs.
    /// </summary>
    public interface IPlatformPermissionService
    {
        Task EnsureReadContactsPermissionGranted(Action callback);
    }
}
