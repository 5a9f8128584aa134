using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// The feature switches the backend sets for the app.
    /// </summary>
    public interface IFeaturesProcessService
    {
        Task<bool> IsAppRatingEnabled();
    }
}
