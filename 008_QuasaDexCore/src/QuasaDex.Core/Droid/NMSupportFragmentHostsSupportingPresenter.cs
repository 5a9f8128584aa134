using MvvmCross.Droid.Views;

namespace QuasaDex.Core.Droid.Fragging
{
    /// <summary>
    /// The apps' presenter: shows each view model's activity.
    /// </summary>
    public class NMSupportFragmentHostsSupportingPresenter : MvxAndroidViewPresenter
    {
    }
}
