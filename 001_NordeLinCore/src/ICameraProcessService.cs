using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Loads cameras from the backend.
    /// </summary>
    public interface ICameraProcessService
    {
        Task LoadCamerasFromBackend();
    }
}
