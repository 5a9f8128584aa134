/*
 * Notification row that shows text and a button, whose command leads to the subscription options.
 */
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class CameraEventLengthDisabledViewItem : AbstractCameraNotificationViewItem
	{
		public string Text { get; set; }
		public string ButtonText { get; set; }
		public IMvxCommand OnGotoSubscriptionOptionsClicked{ get; set; }
	}
}
