/*
 * Partner list entry with images, a title, a status and display flags, which exposes Action as a
 * bindable command.
 */
using System;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
	public class PartnersEntry : IViewItem
	{
		public String ImageResource { get; set; }

		public string Title { get; set; }

		public string IndicatorImageResource { get; set; }

		public Action Action { get; set; }

		public IMvxCommand ActionCommand {
			get { 
				// A new command is built on each read, and Action is read only when the command
				// runs, so Action must be set before then.
				return new MvxCommand (() => Action.Invoke ());
			}
		}

		public bool IsActive { get; set; }

		public bool ShouldDisplayIndicatorImage { get; set; }

		public bool ShouldDisplayStatus { get; set; }

		public string StatusText { get; set; }
	}
}
