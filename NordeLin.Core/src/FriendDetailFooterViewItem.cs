using NordeLin.Core;
using MvvmCross.Core.ViewModels;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class FriendDetailFooterViewItem : IViewItem
	{
		/// <summary>
		/// Every title below is looked up again from resources on each read, so it follows the
		/// current language.
		/// </summary>
		public ShareableCamera Camera { get; set; }

		///<summary>
		/// The title of the change email button for the display.
		/// </summary>
		public string ChangeEmailTitle { get { return NMResources.GetString ("friend_detail_change_email_title"); } }

		///<summary>
		/// The button title for the change email button for the display.
		/// </summary>
		public string ChangeEmailButtonTitle { get { return NMResources.GetString ("friend_detail_change_email_button_title"); } }

		///<summary>
		/// The button title for the resend invitation button for the display.
		/// </summary>
		public string ResendInvitationButtonTitle { get { return NMResources.GetString ("friend_detail_resend_button_title"); } }

		///<summary>
		/// The title of the delete friend button for the display.
		/// </summary>
		public string DeleteFriendButtonTitle { get { return NMResources.GetString ("delete_friend_text"); } }

		///<summary>
		/// Signals whether to show the change email button.
		/// </summary>
		public bool ShouldShowChangeEmailButton { get; set; }

		///<summary>
		/// Signals whether the resend invitation button should be shown.
		/// </summary>
		public bool ShouldShowResendInvitationButton { get; set; }

		/// <summary>
		/// Shown or hidden through ShouldShowChangeEmailButton.
		/// </summary>
		public IMvxCommand ChangeEmailCommand { get; set; }

		/// <summary>
		/// Shown or hidden through ShouldShowResendInvitationButton.
		/// </summary>
		public IMvxCommand SendFriendInvitationCommand { get; set; }

		public IMvxCommand RemoveContactCommand { get; set; }
	}
}
