/*
 * Runs a view-model command each time a SwitchCompat is toggled, passing the new checked state.
 * The handler is attached to CheckedChange in the constructor and detached on dispose, and
 * whatever the source sets is stored as the command.
 */
using System;
using System.Windows.Input;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Droid.Target;

namespace NordeLin.UI.Droid
{
    public class SwitchCompatChangedBinding : MvxAndroidTargetBinding
    {
        /// <summary>
        /// A source value that is not an ICommand leaves this null, so toggles are then ignored.
        /// </summary>
        ICommand _command;

        protected new AndroidX.AppCompat.Widget.SwitchCompat View => (AndroidX.AppCompat.Widget.SwitchCompat)Target;

        public SwitchCompatChangedBinding(AndroidX.AppCompat.Widget.SwitchCompat view)
            : base(view)
        {
            view.CheckedChange += SwitchCompatOnCheckedChange;
        }

        void SwitchCompatOnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (_command == null) return;
            _command.Execute(e.IsChecked);
        }

        protected override void SetValueImpl(object target, object value)
        {
            _command = value as ICommand;
        }

        /// <summary>
        /// Values flow only from the source into this binding; the switch state reaches the view
        /// model through the command instead of being written back.
        /// </summary>
        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override Type TargetType => typeof(ICommand);

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                var view = View;
                if (view != null)
                    view.CheckedChange -= SwitchCompatOnCheckedChange;
            }

            base.Dispose(isDisposing);
        }
    }
}
