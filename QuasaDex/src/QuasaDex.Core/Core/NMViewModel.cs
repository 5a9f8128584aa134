using MvvmCross.Core.ViewModels;

namespace QuasaDex.Core.Core
{
    /// <summary>
    /// Base of the apps' view models.
    /// </summary>
    public abstract class NMViewModel : MvxViewModel
    {
    }
}
