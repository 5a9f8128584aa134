/*
 * Each Include method subscribes to an event or reads and writes a property of a widget,
 * collection or command type, so those members are referenced from code and a linker that strips
 * unreferenced members keeps them for bindings that reach them only through reflection. The
 * handler bodies only touch the members; their effects are not what matters.
 */
using Android.Views;
using Android.Widget;
using System;

namespace NordeLin.UI.Droid
{
    //This class is to contain methods required for things supposedly handled by MvvmCross, but which we had
    //to side-step. Added to this class should be the reason why we could not rely on framework behavior, and
    //we need to include it directly.
    public class LinkerPleaseInclude
    {
        public void Include(Button button)
        {
            button.Click += delegate {
                button.Text = button.Text ?? "";
            };
        }
        public void Include(ImageButton button)
        {
            button.Click += delegate {
                button.ContentDescription = button.ContentDescription ?? "";
            };
        }


        private void IncludeVisibility(View widget)
        {
            widget.Visibility = widget.Visibility + 1;
        }
        public void Include(CheckBox checkBox)
        {
            checkBox.CheckedChange += (sender, args) => {
                checkBox.Checked = !checkBox.Checked;
            };
        }
        public void Include(View view)
        {
            view.Click += delegate {
                view.ContentDescription = view.ContentDescription ?? "";
            };
        }
        /// <summary>
        /// Touches the AfterTextChanged event and both the Text and Hint properties, so all three
        /// stay referenced.
        /// </summary>
        public void Include(TextView text)
        {
            text.AfterTextChanged += (sender, args) => {
                text.Text = text.Text ?? "";
            };
            text.Hint = text.Hint ?? "";
        }
        public void Include(CompoundButton cb)
        {
            cb.CheckedChange += (sender, args) => {
                cb.Checked = !cb.Checked;
            };
        }
        public void Include(SeekBar sb)
        {
            sb.ProgressChanged += (sender, args) => {
                sb.Progress = sb.Progress + 1;
            };
        }
        public void Include(System.Collections.Specialized.INotifyCollectionChanged changed)
        {
            // The formatted string is discarded; reading Action, NewItems, NewStartingIndex,
            // OldItems and OldStartingIndex is what references them.
            changed.CollectionChanged += delegate(object s, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) { string.Format("{0}{1}{2}{3}{4}", e.Action, e.NewItems, e.NewStartingIndex, e.OldItems, e.OldStartingIndex); };
        }
        public void Include(ImageView iv)
        {
            // Reads and writes Selected so that property stays referenced.
            iv.Selected = !iv.Selected;
        }
        public void Include(System.Windows.Input.ICommand command)
        {
            // References CanExecuteChanged, CanExecute and Execute, the three ICommand members
            // touched here.
            command.CanExecuteChanged += delegate(object s, EventArgs e) { if (command.CanExecute(null)) command.Execute(null); };
        }
    }
}
