using System;
using System.Linq;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;

namespace QuasaDex.Core.Droid.Fragging
{
    /// <summary>
    /// The apps' presenter: shows each view model's activity, and makes the fragment of a view
    /// model that a fragment host shows.
    /// </summary>
    public class NMSupportFragmentHostsSupportingPresenter : MvxAndroidViewPresenter
    {
        /// <summary>
        /// The fragment named after the view model (XViewModel → XView), owning that view model.
        /// </summary>
        public virtual MvxFragment CreateFragment(IMvxViewModel viewModel)
        {
            var viewModelName = viewModel.GetType().Name;
            var viewName = viewModelName.Substring(0, viewModelName.Length - "Model".Length);
            var fragmentType = Mvx.Resolve<IMvxAndroidGlobals>().ExecutableAssembly.GetTypes()
                .FirstOrDefault(t => t.Name == viewName && typeof(MvxFragment).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("No fragment found for " + viewModelName);
            var fragment = (MvxFragment)Activator.CreateInstance(fragmentType);
            fragment.ViewModel = viewModel;
            return fragment;
        }
    }
}
