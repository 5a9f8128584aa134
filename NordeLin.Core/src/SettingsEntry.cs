/*
 * Settings row model holding a title, display flags, a settings type and an Action, which bindings
 * reach through a command.
 */
using System;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    public class SettingsEntry
    {
        public SettingsEntry()
        {

        }

        public string Title { get; set; }

        public bool Inactive { get; set; }

        public bool IsDisplayWithIcon { get; set; }

        public bool ShouldShowInfoIcon { get; set; }

        public SettingsViewModel.SettingsType SettingsType { get; set; }

        public Action Action { get; set; }

        public IMvxCommand ActionCommand
        {
            // Each get builds a new command, and Action is read only when that command runs.
            get { return new MvxCommand(new Action(() =>  {Action.Invoke(); })); }
        }
    }
}
