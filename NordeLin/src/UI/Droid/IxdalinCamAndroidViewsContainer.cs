using Android.Content;
using NordeLin.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;

namespace NordeLin.UI.Droid
{
    public class IxdalinCamAndroidViewsContainer : MvxAndroidViewsContainer
    {
        public IxdalinCamAndroidViewsContainer(Context context)
            : base(context)
        {
        }

        protected override void AdjustIntentForPresentation(Intent intent, MvxViewModelRequest request)
        {
			if (request.ViewModelType == typeof(CameraListViewModel))
			{
				//Next line is needed in order to remove current instance of CameraDetailsActivity from activity stack during
				//navigation back to CameraListActivity when camera is paired and user goes back to list of cameras.
				intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
			}
			else if (request.ViewModelType == typeof(AllEventsListViewModel) || request.ViewModelType == typeof(MissingNetworkConnectionViewModel))
			{
				// SingleTop reuses the screen when it is already on top instead of stacking a
				// duplicate.
				intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.SingleTop);
			}
			else if (request.ViewModelType == typeof(CameraDetailViewModel))
			{
				intent.SetFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
			}
			else if(request.ViewModelType == typeof(SplashViewModel))
			{
				intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask | ActivityFlags.NoAnimation);
			}

            // SetFlags replaces every flag set above, so a forced root discards the per-type
            // flags, including the splash screen's NoAnimation, and leaves only a fresh task.
            if (NMPresentation.IsRootForced(request))
                intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);

            // This must stay last and use AddFlags, because a SetFlags call after it would wipe
            // NoAnimation again.
            if (!NMPresentation.IsAnimated(request))
                intent.AddFlags(ActivityFlags.NoAnimation);
        }
    }
}
