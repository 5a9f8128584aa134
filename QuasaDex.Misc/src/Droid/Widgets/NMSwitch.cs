using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using System;
using System.Windows.Input;

namespace QuasaDex.Misc.Droid.Widgets
{
    /// <summary>
    /// Register fixes the Java class name so layouts can use the switch by that name.
    /// </summary>
    [Register("quasadex.misc.droid.widgets.NMSwitch")]
    public class NMSwitch : SwitchCompat, View.IOnTouchListener
    {
        private bool _isTouched;

        /// <summary>
        /// Needed by Xamarin to wrap an existing Java instance; the touch listener must be attached
        /// here too.
        /// </summary>
        public NMSwitch(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public NMSwitch(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        private void Initialize()
        {
            this.CheckedChange += OnCheckedChange;
            this.SetOnTouchListener(this);
        }

        public ICommand CheckedChangedCommand { get; set; }

        /// <summary>
        /// Runs the command only for changes that followed a touch; setting Checked in code or by
        /// binding does not fire it.
        /// </summary>
        private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (CheckedChangedCommand != null && _isTouched)
            {
                // Cleared before executing so one touch triggers at most one command run.
                _isTouched = false;

                if (CheckedChangedCommand.CanExecute(this.Checked))
                {
                    CheckedChangedCommand.Execute(this.Checked);
                }
            }
        }

        /// <summary>
        /// Only records the touch; returning false leaves the event unconsumed so the switch still
        /// toggles itself. A touch that toggles nothing leaves no mark: once the gesture ends, the
        /// mark is cleared after the click the switch posts for it.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            _isTouched = true;
            if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
                Post(() => Post(() => _isTouched = false));

            return false;
        }
    }
}
