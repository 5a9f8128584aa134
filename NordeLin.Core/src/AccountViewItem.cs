/*
 * Account list entry whose Action is exposed to bindings as an MvvmCross command.
 */
using NordeLin.Library;
using MvvmCross.Core.ViewModels;
using QuasaDex.Misc;
using System;

namespace NordeLin.Core {
	public class AccountViewItem : IViewItem {
		public string Title { get; set; }
		public AccountViewModel.AccountListItemType AccountListItemType { get; set; }
		public Action Action { get; set; }
		public bool Inactive { get; set; }
		public IMvxCommand ActionCommand {
			get {
				// Each read creates a new command, and Action is looked up only when it executes,
				// so a null Action does nothing.
				return new MvxCommand(() => {
					Action?.Invoke();
				});
			}
		}
	}
}
