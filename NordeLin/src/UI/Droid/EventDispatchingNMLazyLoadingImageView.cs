/*
 * Tracks each lazy image load in a network-request monitor resolved from the MvvmCross container,
 * and re-raises load start, success and failure as its own events. A start opens a monitored
 * request and keeps its id; success or failure closes it. Each event is raised after the base
 * handler and the monitor call.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using QuasaDex.Core.Droid;
using MvvmCross.Platform;
using QuasaDex.Core.Droid.Fragging;
using QuasaDex.LazyLoading.Droid.Widgets;
using QuasaDex.Network.Core;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
	[Register("nordelin.ui.droid.EventDispatchingNMLazyLoadingImageView")]
	public class EventDispatchingNMLazyLoadingImageView : NMLazyLoadingImageView
	{
		INMNetworkRequestsMonitorService _networkRequestsMonitorService;
		/// <summary>
		/// The default Guid means no request is open; any other value is the id returned by
		/// StartNetworkRequest, to be passed back to StopNetworkRequest.
		/// </summary>
		Guid _currentNetworkRequestId;

		public EventDispatchingNMLazyLoadingImageView(Context context)
			: base(context)
		{
			Initialize();
		}

		public EventDispatchingNMLazyLoadingImageView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			Initialize();
		}

		public EventDispatchingNMLazyLoadingImageView(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			Initialize();
		}

		public EventDispatchingNMLazyLoadingImageView(IntPtr javaReference, JniHandleOwnership transfer) :
			base(javaReference, transfer)
		{
			Initialize();
		}

		/// <summary>
		/// These hide the base events with new, so handlers attached through a base-typed reference
		/// go to the base events instead.
		/// </summary>
		public new event EventHandler ImageLoadingStarted;
		public new event EventHandler ImageLoadingSucceeded;
		public new event EventHandler<Exception> ImageLoadingFailed;

		private void Initialize()
		{
			_networkRequestsMonitorService = Mvx.Resolve<INMNetworkRequestsMonitorService>();
		}

		protected override void OnImageLoadingStarted()
		{
			base.OnImageLoadingStarted();

			NotifyStartingNetworkRequest();
			ImageLoadingStarted?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnImageLoadingSucceeded()
		{
			base.OnImageLoadingSucceeded();

			NotifyStoppingNetworkRequest();
			ImageLoadingSucceeded?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnImageLoadingFailed(Exception exception)
		{
			base.OnImageLoadingFailed(exception);

			NotifyStoppingNetworkRequest();
			ImageLoadingFailed?.Invoke(this, exception);
		}

		private void NotifyStartingNetworkRequest()
		{
			// If a load starts while an earlier request is still open, that request is stopped
			// first so it is not left open in the monitor.
			if(_currentNetworkRequestId != default(Guid)) {
				NotifyStoppingNetworkRequest();
			}

			_currentNetworkRequestId = _networkRequestsMonitorService.StartNetworkRequest($"Lazy Loading Image View {ImageUrl}", supportRetry: false);
		}

		private void NotifyStoppingNetworkRequest()
		{
			if(_currentNetworkRequestId != default(Guid)) {
				_networkRequestsMonitorService.StopNetworkRequest(_currentNetworkRequestId);
				// Resetting to the default makes a repeated stop do nothing.
				_currentNetworkRequestId = default(Guid);
			}
		}
	}
}
