/*
 * Android click listener that runs a bound command, passing the item captured at construction, so
 * one command can serve many rows.
 */
using Android.Views;
using Java.Lang;
using System.Windows.Input;

namespace NordeLin.UI.Droid
{
    public class CameraContactDeleteItemBasedListener
        : Object,
            View.IOnClickListener
    {
        private readonly object item;
        private readonly ICommand command;

        public CameraContactDeleteItemBasedListener(object item, ICommand command)
        {
            this.item = item;
            this.command = command;
        }

        public void OnClick(View v)
        {
            // A null command makes the click do nothing, and Execute runs only when CanExecute
            // accepts that item.
            if (command != null && command.CanExecute(item))
                command.Execute(item);
        }
    }
}
