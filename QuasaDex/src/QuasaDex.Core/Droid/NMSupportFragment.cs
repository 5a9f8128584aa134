using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V4;

namespace QuasaDex.Core.Droid
{
    /// <summary>
    /// The apps' fragments: each owns a view model its layouts are bound to.
    /// </summary>
    public class NMSupportFragment : MvxFragment
    {
    }

    public class NMSupportFragment<TViewModel> : NMSupportFragment where TViewModel : class, IMvxViewModel
    {
    }
}
