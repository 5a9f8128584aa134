using QuasaDex.Core.Core;

namespace NordeLin.Core
{
    /// <summary>
    /// Base of the app's view models.
    /// </summary>
    public abstract class RALRAREXViewModel : NMViewModel
    {
    }
}
