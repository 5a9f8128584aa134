using System;
using Android.Runtime;
using System.Windows.Input;
using Android.Views;

namespace NordeLin.UI.Droid
{
	/// <summary>
	/// Clicking will call the command with the given item (item-based)
	/// </summary>
	public class ItemBasedCommandExecutingOnClickListener : Java.Lang.Object, View.IOnClickListener
	{
		private readonly object item;
		private readonly ICommand command;

		public ItemBasedCommandExecutingOnClickListener(object item, ICommand command)
		{
			this.item = item;
			this.command = command;
		}

		public void OnClick(View v)
		{
			// Does nothing without a command or when it refuses this item; the same item goes to
			// both CanExecute and Execute.
			if (command != null && command.CanExecute(item))
			{
				command.Execute(item);
			}

		}
	}
}
