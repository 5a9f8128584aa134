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
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }
}
