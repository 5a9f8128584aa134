using System;
using System.Linq;
using Android.Content;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;

namespace QuasaDex.Core.Droid.Fragging
{
    /// <summary>
    /// The apps' presenter: shows each view model's activity, closes back to a view model or to
    /// the root screen, and makes the fragment of a view model that a fragment host shows.
    /// </summary>
    public class NMSupportFragmentHostsSupportingPresenter : MvxAndroidViewPresenter
    {
        private MvxViewModelRequest _rootRequest;

        /// <summary>
        /// Remembers the last request shown as the root of a new task, the screen CloseToRoot
        /// returns to.
        /// </summary>
        public override void Show(MvxViewModelRequest request)
        {
            var intent = Mvx.Resolve<MvxAndroidViewsContainer>().GetIntentFor(request);
            if (intent.Flags.HasFlag(ActivityFlags.NewTask | ActivityFlags.ClearTask))
                _rootRequest = request;
            Show(intent);
        }

        /// <summary>
        /// Finishes the screens above the last one of that view model type, which gets the intent
        /// anew; with none in the stack, a new one opens.
        /// </summary>
        public virtual bool CloseToViewModel(Type viewModelType)
        {
            return ClearTopTo(new MvxViewModelRequest(viewModelType));
        }

        /// <summary>
        /// Finishes the screens above the root screen; false when no root was shown.
        /// </summary>
        public virtual bool CloseToRoot()
        {
            return _rootRequest != null && ClearTopTo(_rootRequest);
        }

        private bool ClearTopTo(MvxViewModelRequest request)
        {
            var intent = Mvx.Resolve<MvxAndroidViewsContainer>().GetIntentFor(request);
            intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
            Show(intent);
            return true;
        }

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
