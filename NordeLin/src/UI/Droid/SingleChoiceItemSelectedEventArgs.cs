/*
 * Carries the position of the chosen item in a single-choice list to event handlers.
 */
using System;

namespace NordeLin.UI.Droid
{
	public class SingleChoiceItemSelectedEventArgs : EventArgs
	{
		public int SelectedItemPosition { get; private set; }

		public SingleChoiceItemSelectedEventArgs(int selectedItemPostion)
		{
			SelectedItemPosition = selectedItemPostion;
		}
	}
}
